/*
 * Declares four workflow object types, each registered through DbType with its own DbObjectType
 * value and DbLayer.Unknown. They derive straight from DtObject rather than RootElement, so they
 * carry only the base identity, attribute groups, children and relations. ObjectName and
 * Elementtyp are looked up in DbObjectList by class type instead of being hard-coded.
 */
using CyleNo.Sdk.Data.TenantDto;
using System;
using CyleNo.Sdk.IfcData;
using Newtonsoft.Json;

namespace CyleNo.Sdk.Data.DbCore.Workflow
{
    [DbType("00000000-0000-0000-0000-000000000000",DbObjectType.Workflow,DbLayer.Unknown)]
    public class Workflow : DtObject
    {
        public override string ObjectName
        {
            get
            {
                return DbObjectList.Objectname(typeof(Workflow));
            }
        }

        /// <summary>
        /// The getter ignores the inherited setter and always returns the key looked up for
        /// Workflow.
        /// </summary>
        public override Guid Elementtyp
        {
            get
            {
                return DbObjectList.GetKey(typeof(Workflow));
            }
        }
    }

    /// <summary>
    /// Same pattern as Workflow, registered as DbObjectType.WorkFlowStep.
    /// </summary>
    [DbType("00000000-0000-0000-0000-000000000000", DbObjectType.WorkFlowStep, DbLayer.Unknown)]
    public class WorkFlowStep : DtObject
    {
        public override string ObjectName
        {
            get
            {
                return DbObjectList.Objectname(typeof(WorkFlowStep));
            }
        }

        public override Guid Elementtyp
        {
            get
            {
                return DbObjectList.GetKey(typeof(WorkFlowStep));
            }
        }
    }

    /// <summary>
    /// Same pattern, registered as DbObjectType.WorkflowTemplate.
    /// </summary>
    [DbType("00000000-0000-0000-0000-000000000000", DbObjectType.WorkflowTemplate, DbLayer.Unknown)]
    public class WorkflowTemplate : DtObject
    {
        public override string ObjectName
        {
            get
            {
                return DbObjectList.Objectname(typeof(WorkflowTemplate));
            }
        }

        public override Guid Elementtyp
        {
            get
            {
                return DbObjectList.GetKey(typeof(WorkflowTemplate));
            }
        }
    }

    /// <summary>
    /// Same pattern, registered as DbObjectType.WorkFlowTemplateStep.
    /// </summary>
    [DbType("00000000-0000-0000-0000-000000000000", DbObjectType.WorkFlowTemplateStep, DbLayer.Unknown)]
    public class WorkFlowTemplateStep : DtObject
    {
        public override string ObjectName
        {
            get
            {
                return DbObjectList.Objectname(typeof(WorkFlowTemplateStep));
            }
        }

        public override Guid Elementtyp
        {
            get
            {
                return DbObjectList.GetKey(typeof(WorkFlowTemplateStep));
            }
        }
    }
    
}
