using System;
using System.Collections.Generic;
using System.Linq;
using BaseLib;

namespace MarinerSetup.Models
{
    /// <summary>
    /// A product that the setup can install: its names (executable and folder) and the product codes
    /// of its other editions per module, removed before it is installed.
    /// </summary>
    public class Project
    {
        public CommonProgrammInfo.ProjectName ProjectType { get; set; }

        /// <summary>
        /// Name of the executable file (without extension).
        /// </summary>
        public string ProjectShortName { get; set; }

        /// <summary>
        /// Name of the installing folder and of the program's folder under the common application data.
        /// </summary>
        public string ProjectFullName { get; set; }

        public Dictionary<CommonProgrammInfo.TypeModule, List<string>> OtherProductCodes { get; set; }
    }

    /// <summary>
    /// The products known to the setup: one per project, named after it, with no other editions declared.
    /// </summary>
    public static class ProjectVariants
    {
        public static IEnumerable<Project> Projects
        {
            get
            {
                return Enum.GetValues(typeof(CommonProgrammInfo.ProjectName)).Cast<CommonProgrammInfo.ProjectName>()
                    .Select(p => new Project { ProjectType = p, ProjectShortName = p.ToString(), ProjectFullName = p.ToString() });
            }
        }
    }
}
