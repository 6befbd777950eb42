/*
 * Validates the text of a WinForms text box assigned through the TextBox property and warns the
 * user when it fails. Validate settles empty text by CheckNotEmpty alone. For Double and Decimal
 * types it then rewrites points in the text, and if CheckCorrectFormat is on it checks the text by
 * the chosen FormatType, including whether a folder or file exists on disk. ValidateWithWarning
 * clears an earlier highlight and calls Validate. On failure it passes Message to ShowToolTip,
 * which colors the box pink, shows a balloon tip and refocuses it.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.IO;

namespace AnnotationPro.Presentation
{
    public class ValidatorTextBox : System.ComponentModel.Component
    {
        #region Public enum
        /// <summary>
        /// Selects the check Validate applies to non-empty text: Folder and File test the file
        /// system, String accepts anything, and the rest parse the text.
        /// </summary>
        public enum FormatType
        {
            String,
            Interger,
            Double,
            Decimal,
            Folder,
            File
        }
        #endregion

        #region Private poperties
        private TextBox textBox = null;

        private string message = string.Empty;
        private bool checkNotEmpty = true;
        /// <summary>
        /// On by default, unlike the combo box validator, so Type is enforced as soon as it is set.
        /// </summary>
        private bool checkCorrectFormat = true;
        private FormatType type = FormatType.String;

        private System.Windows.Forms.ToolTip toolTip = new System.Windows.Forms.ToolTip();
        #endregion

        //Constructor
        #region Constructor
        //Constructor
        public ValidatorTextBox()
        {
            InitializeComponent();
        }

        //Constructor
        public ValidatorTextBox(System.ComponentModel.IContainer container)
        {
            //
            // Required for Windows.Forms Class Composition Designer support
            //
            container.Add(this);

            InitializeComponent();

            // Only this constructor turns on balloon style; the parameterless one leaves the
            // ToolTip in its default look.
            toolTip.IsBalloon = true;
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion

        #region Public poperties
        [Category("Presentation"),
        DefaultValue(null),
        Description("TextBox control for validation.")]
        public TextBox TextBox
        {
            set
            {
                this.textBox = value;
            }
            get
            {
                return (textBox);
            }
        }

        [Category("Presentation"),
        DefaultValue(""),
        Description("Warning message to display.")]
        public string Message
        {
            set
            {
                this.message = value;
            }
            get
            {
                return (message);
            }
        }

        [Category("Presentation"),
        DefaultValue(true),
        Description("Control can't by empty if property is set to true.")]
        public bool CheckNotEmpty
        {
            set
            {
                this.checkNotEmpty = value;
            }
            get
            {
                return (checkNotEmpty);
            }
        }

        [Category("Presentation"),
        DefaultValue(true),
        Description("If set to true format will be checking.")]
        public bool CheckCorrectFormat
        {
            set
            {
                this.checkCorrectFormat = value;
            }
            get
            {
                return (checkCorrectFormat);
            }
        }

        [Category("Presentation"),
        DefaultValue(FormatType.String),
        Description("Format needed for CheckCorrect format property.")]
        public FormatType Type
        {
            set
            {
                this.type = value;
            }
            get
            {
                return (type);
            }
        }

        [Category("Presentation"),
        Description("ToolTip for warnings.")]
        public System.Windows.Forms.ToolTip ToolTip
        {
            set
            {
                toolTip = value;
            }
            get
            {
                return toolTip;
            }
        }
        #endregion

        #region Public methods
        public bool ValidateWithWarning()
        {
            // Clears a pink highlight left by an earlier failure before validating; TextBox must
            // be set, since this line runs before Validate checks for null.
            textBox.BackColor = Color.Empty;
            // if Validate() == false => condition == true 
            if (!this.Validate())
            {
                this.ShowToolTip(message);
                return false;
            }
            return true;
        }

        public void ShowToolTip(string info)
        {
            // SetToolTip keeps the message as the hover tip after the 2000 ms balloon from Show
            // closes, and Focus moves the caret back into the box so the user can correct the
            // entry.
            textBox.BackColor = Color.Pink;
            toolTip.SetToolTip(textBox, info);
            toolTip.Show(info, textBox, 2000);
            textBox.Focus();
        }

        public bool Validate()
        {
            // A missing target control counts as a failure.
            if (textBox == null) return false;

            // Empty checking
            if (textBox.Text == string.Empty)
            {
                // Empty text ends validation here, so no format check runs on it; with
                // CheckNotEmpty off, an empty box passes even for File or Folder.
                if (this.CheckNotEmpty) return false;

                //If checkNotEmpty is false and text==empty => return true because empty
                return true;
            }

            // This rewrites the user's text in place as a side effect of validation, and it does
            // so even when CheckCorrectFormat is false. For example, "3.14" becomes "3,14" in the
            // control under a culture whose decimal separator is a comma.
            if (Type == FormatType.Double || Type == FormatType.Decimal)
            {
                // A point is replaced with the current culture's decimal separator, so the parse
                // below reads it as the decimal separator.
                textBox.Text = textBox.Text.Replace(".", System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator);
            }

            // Format checking
            if (CheckCorrectFormat)
            {
                // Each branch returns its own result. TryParse uses the current culture, so for
                // Interger "42" passes and "4.2" fails, and for Double "3.14" passes after the
                // point rewrite above.
                if (this.Type == FormatType.String) return true;
                if (this.Type == FormatType.Interger)
                {
                    int test = 0;
                    return (int.TryParse(textBox.Text, out test));
                }
                if (this.Type == FormatType.Double)
                {
                    double test = 0.0;
                    return (double.TryParse(textBox.Text, out test));
                }
                if (this.Type == FormatType.Decimal)
                {
                    decimal test = 0.0M;
                    return (decimal.TryParse(textBox.Text, out test));
                }
                if (this.Type == FormatType.Folder)
                {
                    // Existence is tested against the disk at call time, and a relative path is
                    // resolved from the process's current directory. A path that names a file
                    // fails this check.
                    return (Directory.Exists(textBox.Text));
                }
                if (this.Type == FormatType.File)
                {
                    // Likewise, a folder path fails this check, and Exists returns false rather
                    // than throwing for a path it cannot check.
                    return (File.Exists(textBox.Text));
                }
            }
            // Reached when format checking is off or Type matches no handled value, so non-empty
            // text passes.
            return true;
        }
        #endregion

        //Dispose
        #region Dispose
        //Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on an explicit Dispose; base.Dispose runs on
            // both paths.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
