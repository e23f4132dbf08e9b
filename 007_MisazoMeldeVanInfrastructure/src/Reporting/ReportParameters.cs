/*
 * Holds report filter values and turns them into DevExpress report parameters. FastMember lists
 * the members and reads them by name, and each value, string or array member becomes a parameter
 * with the same name and its current value.
 */
using DevExpress.XtraReports.Parameters;
using FastMember;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Misazo.MeldeVan.Infrastructure.Reporting
{
    public class ReportParameters
    {
        public Guid? ProjectId { get; set; }

        public Guid? AdditionId { get; set; }
        
        public Guid? UserId { get; set; }

        public DateTime? DateFrom { get; set; }

        public DateTime? DateTo { get; set; }

        public bool WithoutChapter { get; set; }

        public string ChapterPath { get; set; }

        public int? RevisionNr { get; set; }

        public string XmlProjectId { get; set; }

        public Parameter[] GetXtraReportParameters()
        {
            var parameters = new List<Parameter>();

            // The accessor reads each member's current value by name, so a parameter carries
            // whatever was set before this call.
            var o = ObjectAccessor.Create(this);

            foreach (var p in GetMembers())
            {
                // Nullable types are unwrapped, so DateTime? becomes a DateTime parameter.
                // AllowNull is then true for nullable members, strings and arrays; WithoutChapter,
                // a plain bool, cannot be null.
                var type = Nullable.GetUnderlyingType(p.Type) ?? p.Type;

                var isString = type == typeof(string);

                // Members of any other reference type are skipped and produce no parameter.
                if (type.IsValueType || isString || type.IsArray)
                {
                    var parameter = new Parameter
                    {
                        Type = type,
                        Name = p.Name,
                        AllowNull = Nullable.GetUnderlyingType(p.Type) != null || isString || type.IsArray,
                        Value = o[p.Name],
                        Enabled = true,
                        Visible = true,
                        MultiValue = type.IsArray
                    };

                    parameters.Add(parameter);
                }
            }

            return parameters.ToArray();
        }

        /// <summary>
        /// Members come from ReportParameters itself, not the runtime type, so properties added by
        /// a subclass are not included.
        /// </summary>
        private static MemberSet GetMembers()
        {
            TypeAccessor accessor = TypeAccessor.Create(typeof(ReportParameters));
            return accessor.GetMembers();
        }
    }
}
