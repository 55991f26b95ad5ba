namespace CyleNo.Sdk.Data.Administration
{
    /// <summary>
    /// Values follow declaration order.
    /// </summary>
    public enum AdministrationObjectType
    {
        User,
        Company,
        DatabaseServer
    }
    /// <summary>
    /// Keys stored with system attachments. A ".us-gov" suffix marks the version for that system.
    /// </summary>
    public static class SystemAttachmentType
    {
        // icons
        public const string UserPhoto = "SystemUser.Photo";

        // documents
        public const string TermsAndConditionsDocument = "SystemObject.Terms";
        public const string TermsAndConditionsDocumentUsGov = "SystemObject.Terms.us-gov";
        public const string DataProtectionDeclarationsDocument = "SystemObject.DataProtectionDeclarations";
        public const string DataProtectionDeclarationsDocumentUsGov = "SystemObject.DataProtectionDeclarations.us-gov";
        /// <summary>
        /// string list of imprints stored as attachment
        /// </summary>
        public const string Imprints = "SystemObject.Imprints";
        /// <summary>
        /// string list of imprints for us-gov system stored as attachment
        /// </summary>
        public const string ImprintsUsGov = "SystemObject.Imprints.us-gov";

        /// <summary>
        /// error report upload
        /// </summary>
        public const string ErrorLog = "System.ErrorLog";
        /// <summary>
        /// Log file from an Advisor cloud session
        /// </summary>
        public const string CloudLog = "System.CloudLog";
        /// <summary>
        /// clean cache report
        /// </summary>
        public const string CleanCacheReport = "System.CleanCacheReport";
    }
}
