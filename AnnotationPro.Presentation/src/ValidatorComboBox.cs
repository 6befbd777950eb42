using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace AnnotationPro.Presentation
{
    /// <summary>
    /// ComboBox Validation Component.
    /// </summary>
    public class ValidatorComboBox:Component
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ValidatorComboBox"/> class.
        /// </summary>
        public ValidatorComboBox()
        {
            // Without a container the tool tip keeps its default style. Only the container
            // constructor switches it to a balloon.
            InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ValidatorComboBox"/> class.
        /// </summary>
        /// <param name="container">The container.</param>
        public ValidatorComboBox(IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);
            InitializeComponent();
            toolTip.IsBalloon = true;
        }
        /// <summary>
        /// ComboBox constrol for validation
        /// </summary>
        /// <value>ComboBox</value>
        [Category("Presentation"),
        DefaultValue(null),
        Description("ComboBox control for validation.")]
        public ComboBox ComboBox
        {
            get { return comboBox; }
            set { comboBox = value; }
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
        /// if true check control isn't empty (comboBox.Text == string.Empty")
        /// </summary>
        /// <value></value>
        [Category("Presentation"),
        DefaultValue(true),
        Description("Control can't be empty if property is set to true.")]
        public bool CheckNotEmpty
        {
            get { return checkNotEmpty; }
            set { checkNotEmpty = value; }
        }

        /// <summary>
        /// if true check control isn't empty (comboBox.Index == -1)
        /// </summary>
        /// <value></value>
        [Category("Presentation"),
        DefaultValue(true),
        Description("Control can't be not selected if property is set to true.")]
        public bool CheckIsSelected
        {
            get { return checkIsSelected; }
            set { checkIsSelected = value; }
        }

        /// <summary>
        /// gets or sets a value indicating whether [check correct format].
        /// </summary>
        /// <value>
        /// <c>true</c> if [check correct format]; otherwise, <c>false</c>.
        /// </value>
        [Category("Presentation"),
        DefaultValue(false),
        Description("If set to true format will be checking (DropDown Mode).")]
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
        /// Shows the tool tip.
        /// </summary>
        /// <param name="info">The info.</param>
        public void ShowToolTip(string info)
        {

            // Marks the failing box pink. The colour stays until ValidateWithWarning or Clear
            // resets it to Color.Empty.
            comboBox.BackColor = Color.Pink;
            // SetToolTip keeps the message as a hover hint after the balloon from Show closes,
            // 2000 ms later.
            toolTip.SetToolTip(comboBox,
                               info);
            toolTip.Show(info,comboBox,2000);
            // Moves input focus to the failing box so the user can correct it straight away.
            comboBox.Focus();
        }

        /// <summary>
        /// Validates the control and displays warning
        /// </summary>
        /// <returns></returns>
        public bool ValidateWithWarning()
        {
            // Reset the previous error colour first, so a box that now passes loses the pink.
            // ComboBox must already be set, because this line runs before Validate's null check.
            comboBox.BackColor = Color.Empty;
            if (!(Validate()))
            {
                this.ShowToolTip(message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Validates the control.
        /// </summary>
        /// <returns></returns>
        public bool Validate()
		{
            // An unbound validator counts as invalid, not as having nothing to check.
            if (comboBox == null)
                return false;
            ///
            /// check condition that control isn't empty
            ///
            if ((checkNotEmpty == true) &&
                (comboBox.Text == string.Empty))
            {
                return false;
            }
            // Checks run in order and the first failure wins. CheckIsSelected defaults to true, so
            // typed text that is not a list item fails here. Format checking in DropDown mode
            // therefore needs CheckIsSelected set to false.
            if ((checkIsSelected) && (comboBox.SelectedIndex==-1))
            {
                return false;
            }
            ///
            /// check condition that value has correct format
            ///
            if (CheckCorrectFormat==true)
            {
                // String accepts any text. Text is empty here only when CheckNotEmpty is false.
                if (Type == FormatType.String)
                {
                    return true;
                }
                else if (Type == FormatType.Interger)
                {
                    int x = 0;
                    // Parsing uses the current culture. It rejects fractions and values outside
                    // the int range: "12" passes, while "1.5" and "3000000000" fail.
                    return int.TryParse(comboBox.Text, out x);
                }
                else if (Type == FormatType.Double)
                {
                    double x = 0.0;
                    // The decimal separator follows the current culture, so "1.5" and "1,5" need
                    // not both pass.
                    return double.TryParse(comboBox.Text, out x);
                }
                else if (Type == FormatType.Decimal)
                {
                    decimal x = 0;
                    return decimal.TryParse(comboBox.Text, out x);
                }
            }
            // Reached when format checking is off or the type has no branch of its own.
            return true;
		}


        /// <summary>
        /// ComboBox control for validation.
        /// </summary>
        private ComboBox comboBox;

        /// <summary>
        /// Message for warning.
        /// </summary>
        private string message=string.Empty;

        /// <summary>
        /// if true check control isn't empty (comboBox.Text == string.Empty")
        /// </summary>
       private bool checkNotEmpty=true;

        /// <summary>
        /// if true check comboBox.Index==-1
        /// </summary>
        private bool checkIsSelected = true;

        /// <summary>
        /// if true check value format
        /// </summary>
        private bool checkCorrectFormat;

        /// <summary>
        /// ToolTip used for warning display
        /// </summary>
        private ToolTip toolTip = new ToolTip();

        /// <summary>
        /// Format of ComboBox Data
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
			Decimal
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

        /// <summary>
        /// Clears the specified comboBox.
        /// </summary>
        internal void Clear()
        {
            // Only the colour is reset; the text and the hover tip stay. ComboBox must be set.
            this.comboBox.BackColor = Color.Empty;
        }
    }
}
