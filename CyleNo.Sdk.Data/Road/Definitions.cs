using System.Xml.Serialization;

namespace CyleNo.Sdk.Data.Road
{
      /// <summary>
      /// Describes alignment section type.
      /// </summary>
      public enum HorizontalElementType
      {
         /// <summary>
         /// Zero, so an unset or default field reads as Unknown.
         /// </summary>
         Unknown=0,
         Line,
         Arc,
         Spiral,
         Bloss
      };

      /// <summary>
      /// Each XmlEnum name equals its member name; keep the attribute text unchanged when renaming
      /// a member, or existing XML no longer deserializes.
      /// </summary>
      [System.Serializable]
      public enum VerticalElementType
      {
         /// <summary>
         /// Profile of unknown type
         /// </summary>
         [XmlEnum("Unknown")]
         Unknown = 0,
         /// <summary>
         /// Profile element is a straight
         /// </summary>
         [XmlEnum("Line")]
         Line = 1, 
         /// <summary>
         /// Profile element is a cirle segment
         /// </summary>
         [XmlEnum("Circle")]
         Circle = 2,
         /// <summary>
         /// Profile element is a parabolic section
         /// </summary>
         [XmlEnum("Parabola")]
         Parabola = 3
      };


   /// <summary>
   /// Defines the lane type
   /// </summary>
   public enum LaneType
   {
      /// <summary>
      /// A central lane on the RightSection
      /// </summary>
      RightCentralReserve=0,
      /// <summary>
      /// An inner shoulder on the RightSection
      /// </summary>
      RightInsideShoulder=9,
      /// <summary>
      /// An exceptional second main lane = a lane following the first
      /// </summary>
      RightMainLane = 10,
      /// <summary>
      /// An exceptional second inside main lane = an inner lane following the first
      /// </summary>
      RightInsideLane = 11,
      /// <summary>
      /// An exceptional second outside lane = an outer lane following the first
      /// </summary>
      RightOutsideLane = 19,
      /// <summary>
      /// An additional lane, starting 20 addends the central reserve = 1 lane
      /// </summary>
      RightAdditionalLane1=20,
      /// <summary>
      /// An additional lane, starting 20 addends the central reserve = 2 lanes
      /// </summary>
      RightAdditionalLane2=30,
      /// <summary>
      /// An additional lane, starting 20 addends the central reserve = 3 lanes
      /// </summary>
      RightAdditionalLane3=40,
      /// <summary>
      /// An additional lane, starting 20 addends the central reserve = 4 lanes
      /// </summary>
      RightAdditionalLane4=50,
      /// <summary>
      /// An additional lane, starting 20 addends the central reserve = 5 lanes
      /// </summary>
      RightAdditionalLane5=60,
      /// <summary>
      /// An additional lane, starting 20 addends the central reserve = 6 lanes
      /// </summary>
      RightAdditionalLane6=70,
      /// <summary>
      /// The traffic relevant curb of an outermost shoulder on the RightSection
      /// </summary>
      RightOutsideShoulder=71, 

      /// <summary>
      /// A central lane on the LeftSection
      /// </summary>
      LeftCentralReserve=1000,
      /// <summary>
      /// An inner Shoulder on the LeftSection
      /// </summary>
      LeftInsideShoulder=1009,
      /// <summary>
      /// An exceptional second main lane = a lane  following the first
      /// </summary>
      LeftMainLane = 1010,
      /// <summary>
      /// An exceptional second inside main lane = an inner lane following the first
      /// </summary>
      LeftInsideLane = 1011,
      /// <summary>
      /// An exceptional second outside lane = an outer lane following the first
      /// </summary>
      LeftOutsideLane = 1019,
      /// <summary>
      /// An additional lane, starting 20 addends the central reserve = 1 lane
      /// </summary>
      LeftAdditionalLane1=1020,
      /// <summary>
      /// An additional lane, starting 20 addends the central reserve = 2 lanes
      /// </summary>
      LeftAdditionalLane2=1030,
      /// <summary>
      /// An additional lane, starting 20 addends the central reserve = 3 lanes
      /// </summary>
      LeftAdditionalLane3=1040,
      /// <summary>
      /// An additional lane, starting 20 addends the central reserve = 4 lanes
      /// </summary>
      LeftAdditionalLane4=1050,
      /// <summary>
      /// An additional lane, starting 20 addends the central reserve = 5 lanes
      /// </summary>
      LeftAdditionalLane5=1060,
      /// <summary>
      /// An additional lane, starting 20 addends the central reserve = 6 lanes
      /// </summary>
      LeftAdditionalLane6=1070,
      /// <summary>
      /// The traffic relevant curb of an outermost shoulder on the LeftSection
      /// </summary>
      LeftOutsideShoulder=1071
   }
}
