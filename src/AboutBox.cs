/*
 * Fills an About dialog from the attributes of the executing assembly. The constructor runs
 * InitializeComponent, then reads each accessor property once and copies the result into a label,
 * the window title or the description box. Each property asks Get_Attribute for the first
 * attribute of one type, or null. Title, description and product fall back to a file name or fixed
 * text when the attribute is missing or empty.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace OBVIZA
{
    /// <summary>
    /// About box: product name, version, copyright and description of the program
    /// </summary>
    partial class AboutBox : Form
    {
        public AboutBox()
        {
            // Must run first, because the labels and text box assigned below are created by the
            // designer code called here.
            InitializeComponent();
            this.Text = String.Format("About {0}", AssemblyTitle);
            this.labelProductName.Text = AssemblyProduct;
            this.labelVersion.Text = String.Format("Version {0}", AssemblyVersion);
            this.labelCopyright.Text = AssemblyCopyright;
            this.labelCompanyName.Text = AssemblyCompany;
            this.textBoxDescription.Text = AssemblyDescription;
        }

        #region Assembly attribute accessors

        /// <summary>
        /// Asks for non-inherited attributes of type T on the executing assembly. It returns the
        /// first one found, or null when none is declared, so every caller checks for null.
        /// </summary>
        private static T Get_Attribute<T>() where T : Attribute
        {
            object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(T), false);
            return attributes.Length > 0 ? (T)attributes[0] : null;
        }

        public string AssemblyTitle
        {
            get
            {
                AssemblyTitleAttribute a = Get_Attribute<AssemblyTitleAttribute>();
                if (a != null && a.Title != "")
                    return a.Title;
                // Falls back to the assembly file name without its extension, for example App.exe
                // gives App.
                return System.IO.Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().Location);
            }
        }

        public string AssemblyVersion
        {
            // Comes from the assembly name's Version, printed by Version.ToString, for example
            // 1.2.0.0.
            get { return Assembly.GetExecutingAssembly().GetName().Version.ToString(); }
        }

        public string AssemblyDescription
        {
            get
            {
                AssemblyDescriptionAttribute a = Get_Attribute<AssemblyDescriptionAttribute>();
                if (a != null && a.Description != "")
                    return a.Description;
                return "Compressor selection and performance software: search compressors, calculate operating points, " +
                    "show P-h diagrams and export specifications, performance tables and reports.";
            }
        }

        public string AssemblyProduct
        {
            get
            {
                AssemblyProductAttribute a = Get_Attribute<AssemblyProductAttribute>();
                return a != null && a.Product != "" ? a.Product : "OBVIZA";
            }
        }

        public string AssemblyCopyright
        {
            get
            {
                AssemblyCopyrightAttribute a = Get_Attribute<AssemblyCopyrightAttribute>();
                return a != null ? a.Copyright : "";
            }
        }

        public string AssemblyCompany
        {
            get
            {
                AssemblyCompanyAttribute a = Get_Attribute<AssemblyCompanyAttribute>();
                return a != null ? a.Company : "";
            }
        }

        #endregion

        private void okButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
