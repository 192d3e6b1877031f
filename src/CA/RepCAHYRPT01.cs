/*
 * Exposes an embedded Crystal report as a typed ReportClass and wraps it in a cacheable component
 * that builds a fresh copy on request. The typed accessors reach sections and parameters by fixed
 * position, so they line up only while the report keeps that order. The wrapper's settings are all
 * fixed, and it passes its own Site on to each report it creates.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;

namespace CA
{
    public class RepCAHYRPT01 : ReportClass
    {
        public RepCAHYRPT01()
        {
        }

        public override string ResourceName
        {
            get
            {
                // Bare file name of the report resource; the setter below discards any assignment,
                // so this value cannot be changed from outside.
                return "RepCAHYRPT01.rpt";
            }
            set
            {
                // do nothing
            }
        }

        public override bool NewGenerator
        {
            get
            {
                // Always true, and the setter ignores writes.
                return true;
            }
            set
            {

            }
        }

        public override string FullResourceName
        {
            get
            {
                // Namespace-qualified name, CA plus the file name, under which the report is
                // looked up as an embedded resource; it must match the name the report is embedded
                // under.
                return "CA.RepCAHYRPT01.rpt";
            }
            set
            {

            }
        }
        /// <summary>
        /// Section1 to Section5 map to ReportDefinition.Sections indexes 0 to 4, so adding or
        /// removing a section in the report shifts what each property returns.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1
        {
            get
            {
                return ReportDefinition.Sections[0];
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section2
        {
            get
            {
                return ReportDefinition.Sections[1];
            }
        }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section3
        {
            get
            {
                return ReportDefinition.Sections[2];
            }
        }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section4
        {
            get
            {
                return ReportDefinition.Sections[3];
            }
        }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5
        {
            get
            {
                return ReportDefinition.Sections[4];
            }
        }
        #region Parameters

        /// <summary>
        /// The parameters are also positional: date_start is ParameterFields[0], date_end is [1]
        /// and user_name is [2], so the report must keep its parameters in this order.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_date_start
        {
            get
            {
                return DataDefinition.ParameterFields[0];
            }
        }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_date_end
        {
            get
            {
                return DataDefinition.ParameterFields[1];
            }
        }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_user_name
        {
            get
            {
                return DataDefinition.ParameterFields[2];
            }
        }
        #endregion

    }

    /// <summary>
    /// Cache-aware factory for RepCAHYRPT01, whose settings are fixed: every setter here is a
    /// no-op.
    /// </summary>
    [global::System.Drawing.ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedRepCAHYRPT01 : Component, ICachedReport
    {
        public CachedRepCAHYRPT01()
        {
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            get
            {
                return true;
            }
            set
            {
                // do nothing
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            get
            {
                // False, so reports built here do not share database logon info.
                return false;
            }
            set
            {
                // do nothing
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut
        {
            get
            {
                // Uses the library's default timeout constant, and assigned values are dropped.
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set
            {
                // do nothing
            }
        }

        public virtual ReportDocument CreateReport()
        {
            // Each call builds a new report instead of reusing an earlier one.
            RepCAHYRPT01 rpt = new RepCAHYRPT01();
            // Passes this component's Site on to the new report.
            rpt.Site = this.Site;
            return rpt;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // No custom cache key is produced; the method always returns null.
            string key = null;
            return key;
        }

    }
}
