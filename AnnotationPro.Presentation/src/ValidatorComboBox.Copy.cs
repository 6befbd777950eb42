/*
 * Validates the contents of a WinForms combo box assigned through the ComboBox property and flags
 * failures to the user. Validate runs up to three checks in a fixed order and stops at the first
 * that fails: non-empty text, then a selected item, then that the text parses as the chosen
 * FormatType. ValidateWithWarning clears any earlier highlight and calls Validate. On failure it
 * passes Message to ShowToolTip, which colors the box pink, shows a balloon tip and refocuses it.
 * Clear removes the highlight without validating, and only the settings and the tool tip are kept
 * between calls.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace AnnotationPro.Presentation
{
    public class ValidatorComboBox : System.ComponentModel.Component
    {
        #region Public enum
        /// <summary>
        /// Picks which parse the format check in Validate applies to the combo box text; String
        /// accepts any text.
        /// </summary>
        public enum FormatType
        {
            String,
            Interger,
            Double,
            Decimal
        }
        #endregion

        #region Private properties
        private ComboBox comboBox = null;

        private string message = string.Empty;
        private bool checkNotEmpty = true;
        /// <summary>
        /// Defaults to true, so unless turned off, a typed value that matches no list item
        /// (SelectedIndex of -1) fails validation.
        /// </summary>
        private bool checkIsSelected = true;
        /// <summary>
        /// Off by default, so the Type setting has no effect until this is set.
        /// </summary>
        private bool checkCorrectFormat = false;
        private FormatType type = FormatType.String;

        private System.Windows.Forms.ToolTip toolTip = new System.Windows.Forms.ToolTip();
        #endregion

        //Constructor
        #region Constructor
        //Constructor
        public ValidatorComboBox()
        {
            InitializeComponent();
        }

        //Constructor
        public ValidatorComboBox(System.ComponentModel.IContainer container)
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

        #region Public properties
        [Category("Presentation"),
        DefaultValue(null),
        Description("ComboBox control for validation.")]
        public ComboBox ComboBox
        {
            set
            {
                this.comboBox = value;
            }
            get
            {
                return (comboBox);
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
        Description("Control can't be empty if property is set to true.")]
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
        Description("Control can't be not selected if property is set to true.")]
        public bool CheckIsSelected
        {
            set
            {
                this.checkIsSelected = value;
            }
            get
            {
                return (checkIsSelected);
            }
        }

        [Category("Presentation"),
        DefaultValue(false),
        Description("If set to true format will be checking (DropDown Mode).")]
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

        //Public methods
        #region public methods
        public void ShowToolTip(string info)
        {
            // Requires ComboBox to be assigned. SetToolTip keeps the message as the hover tip
            // after the 2000 ms balloon from Show closes, and Focus returns the caret to the box
            // so the user can correct it.
            comboBox.BackColor = Color.Pink;
            toolTip.SetToolTip(comboBox, info);
            toolTip.Show(info, comboBox, 2000);
            comboBox.Focus();
        }

        public bool ValidateWithWarning()
        {
            // Resets the color first so that a box highlighted by an earlier failed call loses its
            // pink once it passes; ComboBox must be set, since this runs before Validate checks
            // for null.
            comboBox.BackColor = Color.Empty;
            // if Validate() == false => condition == true 
            if (!this.Validate())
            {
                this.ShowToolTip(message);
                return false;
            }
            return true;
        }

        public bool Validate()
        {
            // Without a target control the result is a failure rather than a pass.
            if (comboBox == null) return false;

            // Empty checking
            if (this.CheckNotEmpty)
            {
                if (comboBox.Text == string.Empty) return false;
            }

            // Check if is selected
            if (this.checkIsSelected)
            {
                if (comboBox.SelectedIndex == -1) return false;
            }

            // Format checking
            if (this.CheckCorrectFormat)
            {
                // Once this branch is reached, its result is final. TryParse reads the text with
                // the current culture, so with Interger the text "42" returns true and "4.2"
                // returns false.
                if (this.Type == FormatType.String) return true;
                if (this.Type == FormatType.Interger)
                {
                    int test = 0;
                    return (int.TryParse(comboBox.Text, out test));
                }
                if (this.Type == FormatType.Double)
                {
                    double test = 0;
                    return (double.TryParse(comboBox.Text, out test));
                }
                if (this.Type == FormatType.Decimal)
                {
                    decimal test = new decimal();
                    return (decimal.TryParse(comboBox.Text, out test));
                }
            }

            // Reached when format checking is off, or when Type matches none of the handled
            // values.
            return true;
        }

        internal void Clear()
        {
            // Removes the pink highlight without validating; ComboBox must be set.
            comboBox.BackColor = Color.Empty;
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
