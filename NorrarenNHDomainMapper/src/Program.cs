using System;
using System.Windows.Forms;
using Norraren.NHDomainMapper.Forms;

namespace Norraren.NHDomainMapper
{
    /// <summary>
    /// Start of the program.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Opens the project window, with the project file given as first argument if any.
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            ProjectForm form = new ProjectForm();
            if (args.Length > 0)
                form.OpenProject(args[0]);
            Application.Run(form);
        }
    }
}
