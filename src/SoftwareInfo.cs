using System.Reflection;

namespace Connections
{
    /// <summary>
    /// Сведения о программе для окна 'О программе'.
    /// </summary>
    public class SoftwareInfo
    {
        /// <summary> Сборка программы.</summary>
        private readonly Assembly ProgramAssembly = Assembly.GetExecutingAssembly();

        /// <summary> Название программы.</summary>
        public string ProductName
        {
            get { return ((AssemblyProductAttribute) ProgramAssembly.GetCustomAttribute(typeof(AssemblyProductAttribute))).Product; }
        }

        /// <summary> Версия программы.</summary>
        public string Version
        {
            get { return ProgramAssembly.GetName().Version.ToString(); }
        }

        /// <summary> Разработчик программы.</summary>
        public string Company
        {
            get { return ((AssemblyCompanyAttribute) ProgramAssembly.GetCustomAttribute(typeof(AssemblyCompanyAttribute))).Company; }
        }
    }
}
