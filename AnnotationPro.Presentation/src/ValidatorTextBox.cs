using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;
using System.Drawing;

namespace AnnotationPro.Presentation
{
	/// <summary>
	/// TextBox Validation Component.
	/// </summary>
	public class ValidatorTextBox:Component
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="ValidatorTextBox"/> class.
		/// </summary>
		public ValidatorTextBox()
		{
			// Without a container the tool tip keeps its default style. Only the container
			// constructor makes it a balloon.
			InitializeComponent();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ValidatorTextBox"/> class.
		/// </summary>
		/// <param name="container">The container.</param>
		public ValidatorTextBox(IContainer container)
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);
			InitializeComponent();
            toolTip.IsBalloon = true;
		}

        /// <summary>
        /// TextBox constrol for validation
        /// </summary>
        /// <value>TextBox</value>
        [Category("Presentation"),
        DefaultValue(null),
        Description("TextBox control for validation.")]
        public TextBox TextBox
        {
            get { return textBox; }
            set { textBox = value; }
        }

		/// <summary>
		/// message for warning (to display)
		/// </summary>
		/// <value></value>
		[Category("Presentation"),
		DefaultValue(""),
		Description("Warning message to display.")]
		public string Message
		{
			get { return message; }
			set { message = value; }
		}

		/// <summary>
		/// if true check control isn't empty (textBox.Text == string.Empty")
		/// </summary>
		/// <value></value>
		[Category("Presentation"),
		DefaultValue(true),
		Description("Control can't by empty if property is set to true.")]
		public bool CheckNotEmpty
		{
			get { return checkNotEmpty; }
			set {checkNotEmpty=value;}
		}
		/// <summary>
		/// if true check value format
		/// </summary>
		/// <value></value>
		[Category("Presentation"),
		DefaultValue(true),
		Description("If set to true format will be checking.")]
		public bool CheckCorrectFormat
		{
			get { return checkCorrectFormat; }
			set { checkCorrectFormat = value; }
		}

		/// <summary>
		/// Format for CheckCorrectForamt property
		/// </summary>
		[Category("Presentation"),
		DefaultValue(FormatType.String),
		Description("Format needed for CheckCorrect format property.")]
		public FormatType Type
		{
            get { return type; }
            set { type = value; }
		}

        /// <summary>
        /// ToolTip for Warning
        /// </summary>
        [Category("Presentation"),
        Description("ToolTip for warnings.")]
        public ToolTip ToolTip
        {
            get { return toolTip; }
            set { toolTip = value; }
        }

        /// <summary>
        /// Validates the control and displays warning
        /// </summary>
        /// <returns></returns>
        public bool ValidateWithWarning()
        {
            // Reset the error colour before validating, so a box that now passes loses the pink.
            // TextBox must be set, because this runs before Validate's null check.
            textBox.BackColor = Color.Empty;
            if (!(Validate()))
            {
                this.ShowToolTip(Message);
                
                return false;
            }
            return true;
        }

        /// <summary>
        /// Paints the box pink and keeps the message as a hover hint. Shows a balloon for 2000 ms
        /// and moves focus to the box.
        /// </summary>
        public void ShowToolTip(string info)
        {
            
            textBox.BackColor = Color.Pink;
            toolTip.SetToolTip(textBox,
                               info);
            toolTip.Show(info, textBox, 2000);
            textBox.Focus();
        }

        /// <summary>
        /// Validates the control.
        /// </summary>
        /// <returns></returns>
        public bool Validate()
        {
            // An unbound validator counts as invalid.
            if (textBox == null)
                return false;
            ///
            /// check condition that control isn't empty
            ///
            if ((textBox.Text == string.Empty))
            {
                // Empty text decides the result on its own. A required field fails. An optional
                // one passes with no format, folder or file check, so an empty optional path is
                // accepted.
                if(CheckNotEmpty)
                    return false;
                else
                    return true;
            }
            if (Type == FormatType.Double ||
                Type == FormatType.Decimal)
            {
                // This rewrites the control's own text: a dot becomes the current culture's decimal
                // separator and stays that way on screen. Parsing then uses the current culture. The
                // rewrite happens even when CheckCorrectFormat is false. A changed Text raises
                // TextChanged.
                textBox.Text = textBox.Text.Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
            }

            ///
            /// check condition that value has correct format
            ///
            if (CheckCorrectFormat == true)
            {
                // CheckCorrectFormat defaults to true here, unlike in the combo box validator. Any
                // Type other than String is enforced unless the check is switched off.
                if (Type == FormatType.String)
                {
                    return true;
                }
                else if (Type == FormatType.Interger)
                {
                    int x = 0;
                    return int.TryParse(textBox.Text, out x);
                }
                else if (Type == FormatType.Double)
                {
                    double x = 0.0;
                    return double.TryParse(textBox.Text, out x);
                }
                else if (Type == FormatType.Decimal)
                {
                    decimal x = 0;
                    return decimal.TryParse(textBox.Text, out x);
                }
                else if (Type == FormatType.Folder)
                {
                    // Checked against the file system at the moment of validation. A relative path
                    // resolves against the process's current directory.
                    return Directory.Exists(textBox.Text);
                }
                else if (Type == FormatType.File)
                {
                    return File.Exists(textBox.Text);
                }
            }
            // Reached when format checking is off.
            return true;
        }


		/// <summary>
		/// TextBox control for validation.
		/// </summary>
		private TextBox textBox;

		/// <summary>
		/// Message for warning.
		/// </summary>
		private string message=string.Empty;

		/// <summary>
		/// if true check control isn't empty (textBox.Text == string.Empty")
		/// </summary>
		private bool checkNotEmpty=true;

		/// <summary>
		/// if true check value format
		/// </summary>
		private bool checkCorrectFormat=true;

        /// <summary>
        /// ToolTip used for warning display
        /// </summary>
        private ToolTip toolTip = new ToolTip();

		/// <summary>
		/// Format of TextBox Data
		/// </summary>
        private FormatType type;

		/// <summary>
		/// Types as enum
		/// </summary>
		public enum FormatType
		{
			/// <summary>
			/// Strings
			/// </summary>
			String,
			/// <summary>
			/// Integers.
			/// </summary>
			Interger,
			/// <summary>
			/// Double
			/// </summary>
			Double,
			/// <summary>
			/// decima
			/// </summary>
            Decimal,
            /// <summary>
            /// Folder Path
            /// </summary>
            Folder,
            /// <summary>
            /// File Path
            /// </summary>
            File

		}
        #region Component Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        #endregion


        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Initialise Component
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }

 
}
