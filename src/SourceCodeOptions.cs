using System.Windows.Forms;
using System.ComponentModel;
using System.IO;
using System.CodeDom.Compiler;
using System.Xml.Serialization;
using System.Drawing.Design;

namespace MindFusion.Scheduling.WinForms.Tools.ThemeEditor
{
	/// <summary>
	/// Source code generator options.
	/// </summary>
    public sealed class SourceCodeOptions
	{
        private string _namespace;
        private string _plannerReference;
        private string _commonReference;
        private string _outputFile;
        private CodeProviderType _codeProviderType;

		/// <summary>
		/// Initializes a new instance of the SourceCodeOptions class.
		/// </summary>
		public SourceCodeOptions()
		{
            // Empty reference paths are not final: the PlannerReference and CommonReference
            // getters treat an empty value as unset and try to locate the assemblies on first
            // read.
            _namespace = "MyNamespace";
            _plannerReference = "";
            _commonReference = "";
            _outputFile = "";
            _codeProviderType = CodeProviderType.CSharp;
		}

        /// <summary>
        /// Constructs a new instance of the currently selected code provider.
        /// </summary>
        /// <returns>
        /// A new instance of the currently selected code provider
        /// or null if it cannot be created.
        /// </returns>
        public CodeDomProvider CreateCodeProvider()
        {
            // Each call returns a new provider. Any value outside the two handled cases yields
            // null, so callers must check the result.
            switch (_codeProviderType)
            {
                case CodeProviderType.CSharp:
                    return new Microsoft.CSharp.CSharpCodeProvider();
                case CodeProviderType.VisualBasic:
                    return new Microsoft.VisualBasic.VBCodeProvider();
            }

            return null;
        }

        /// <summary>
        /// Walks from the executable's folder up through every ancestor to the drive root. It
        /// returns the full path of the first folder with exactly this name, or an empty string if
        /// none has it. For example, for C:\A\bin it checks C:\A\bin, then C:\A, then C:\.
        /// </summary>
        private string ResolveClr4Path()
        {
            // Contains no wildcard characters, so GetDirectories matches this one name only.
            string path = @"CLR4 (.NET 4.0 and .NET 4.5)";

            for(
                DirectoryInfo parentFolder = new DirectoryInfo(Path.GetDirectoryName(Application.ExecutablePath));
                parentFolder != null;
                parentFolder = parentFolder.Parent)
            {
                DirectoryInfo[] info = parentFolder.GetDirectories(path);
                if (info.Length > 0)
                    return info[0].FullName;
            }

            return string.Empty;
        }

        /// <summary>
        /// Gets or sets the namespace in which the custom theme will be generated.
        /// </summary>
        public string Namespace
        {
            get { return _namespace; }
            set { _namespace = value; }
        }

        /// <summary>
        /// Gets the name of the System.dll assembly.
        /// </summary>
        [Category("References")]
        public string SystemReference
        {
            get 
            {
                return "System.dll";               
            }
        }

        /// <summary>
        /// Gets the path to the System.Drawing.dll assembly.
        /// </summary>
        [Category("References")]
        public string SystemDrawingReference
        {
            get 
            {
                return "System.Drawing.dll";
            }
        }

        /// <summary>
        /// Gets or sets the path to the MindFusion.Scheduling.dll assembly.
        /// </summary>
       [Category("References")]
        public string PlannerReference
        {
            get 
            {
                // The resolved path is cached in the field, so the folder search runs only until
                // it succeeds. Assigning null or an empty string makes the next read search again.
                if (string.IsNullOrEmpty(_plannerReference))
                {
                    string clr4path = ResolveClr4Path();
                    if (!string.IsNullOrEmpty(clr4path))
                        _plannerReference = Path.Combine(clr4path, "MindFusion.Scheduling.dll");
                }

                return _plannerReference;
            }
            set { _plannerReference = value; }
        }

        /// <summary>
        /// Gets or sets the path to the MindFusion.Common.dll assembly.
        /// </summary>
        [Category("References")]
        public string CommonReference
        {
            get
            {
                // Same lazy resolution and caching as PlannerReference.
                if (string.IsNullOrEmpty(_commonReference))
                {
                    string clr4path = ResolveClr4Path();
                    if (!string.IsNullOrEmpty(clr4path))
                        _commonReference = Path.Combine(clr4path, "MindFusion.Common.dll");
                }

                return _commonReference;
            }
            set { _commonReference = value; }
        }

        /// <summary>
        /// Gets or sets the name of the file that is to be generated.
        /// </summary>
        public string OutputFile
        {
            get { return _outputFile; }
            set { _outputFile = value; }
        }

        /// <summary>
        /// Gets or sets the name of the compiler that is to be used to 
        /// generate the source code for testing.
        /// </summary>
        public CodeProviderType CodeProviderType
        {
            get { return _codeProviderType; }
            set { _codeProviderType = value; }
        }
	}
}
