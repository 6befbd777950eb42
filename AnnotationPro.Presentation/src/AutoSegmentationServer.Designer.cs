namespace AnnotationPro.Presentation
{
	using System.ComponentModel;
	using System;

	public partial class AutoSegmentationServer : Component
	{
		
		#region Data
		private global::System.ComponentModel.IContainer components;
		private global::System.Data.DataSet optionsDataSet;
		private global::System.Data.DataTable dataTable7;
		private global::System.Data.DataColumn dataColumn36;
		private global::System.Data.DataColumn dataColumn37;
		private global::System.Data.DataSet solutionDataSet;
		private global::System.Data.DataTable solutionItem;
		private global::System.Data.DataColumn name;
		private global::System.Data.DataColumn text;
		private global::System.Data.DataColumn dataColumn1;
		private global::System.Data.DataColumn dataColumn2;
		private global::System.Data.DataColumn dataColumn26;
		private global::System.Data.DataColumn dataColumn27;
		private global::System.Data.DataColumn dataColumn28;
		private global::System.Data.DataColumn dataColumn29;
		private global::System.Data.DataSet syllablePatternsDataSet;
		private global::System.Data.DataTable dataTable4;
		private global::System.Data.DataColumn dataColumn22;
		private global::System.Data.DataColumn dataColumn23;
		private global::System.Data.DataColumn dataColumn24;
		private global::System.Data.DataColumn dataColumn25;
		private global::System.Data.DataSet annotationDataSet;
		private global::System.Data.DataTable soundTable;
		private global::System.Data.DataColumn dataColumn14;
		private global::System.Data.DataColumn dataColumn13;
		private global::System.Data.DataColumn dataColumn15;
		private global::System.Data.DataColumn dataColumn16;
		private global::System.Data.DataColumn dataColumn17;
		private global::System.Data.DataColumn dataColumn18;
		private global::System.Data.DataColumn dataColumn19;
		private global::System.Data.DataTable dataTable5;
		private global::System.Data.DataColumn dataColumn30;
		private global::System.Data.DataColumn dataColumn31;
		private global::System.Data.DataTable dataTable6;
		private global::System.Data.DataColumn dataColumn32;
		private global::System.Data.DataColumn dataColumn33;
		private global::System.Data.DataSet phonesDataSet;
		private global::System.Data.DataTable dataTable1;
		private global::System.Data.DataColumn dataColumn3;
		private global::System.Data.DataColumn dataColumn4;
		private global::System.Data.DataColumn dataColumn5;
		private global::System.Data.DataColumn dataColumn6;
		private global::System.Data.DataColumn dataColumn7;
		private global::System.Data.DataColumn dataColumn8;
		private global::System.Data.DataColumn dataColumn9;
		private global::System.Data.DataTable dataTable2;
		private global::System.Data.DataColumn dataColumn10;
		private global::System.Data.DataColumn dataColumn11;
		private global::System.Data.DataColumn dataColumn12;
		private global::System.Data.DataTable dataTable3;
		private global::System.Data.DataColumn dataColumn20;
		private global::System.Data.DataColumn dataColumn21;
		private global::System.Data.DataSet accentExceptionsDataSet;
		private global::System.Data.DataTable accentException;
		private global::System.Data.DataColumn dataColumn34;
		private global::System.Data.DataColumn dataColumn35;
		#endregion
		

		#region constructor
		public AutoSegmentationServer()
		{
			this.InitializeComponent();
		}

		public AutoSegmentationServer(IContainer container)
		{
			//Required for Windows.Forms Class Composition Designer support
			container.Add(this);
			this.InitializeComponent();
		}
		#endregion

		#region Component Designer generated code

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.optionsDataSet = new global::System.Data.DataSet();
			this.dataTable7 = new global::System.Data.DataTable();
			this.dataColumn36 = new global::System.Data.DataColumn();
			this.dataColumn37 = new global::System.Data.DataColumn();
			this.solutionDataSet = new global::System.Data.DataSet();
			this.solutionItem = new global::System.Data.DataTable();
			this.name = new global::System.Data.DataColumn();
			this.text = new global::System.Data.DataColumn();
			this.dataColumn1 = new global::System.Data.DataColumn();
			this.dataColumn2 = new global::System.Data.DataColumn();
			this.dataColumn26 = new global::System.Data.DataColumn();
			this.dataColumn27 = new global::System.Data.DataColumn();
			this.dataColumn28 = new global::System.Data.DataColumn();
			this.dataColumn29 = new global::System.Data.DataColumn();
			this.syllablePatternsDataSet = new global::System.Data.DataSet();
			this.dataTable4 = new global::System.Data.DataTable();
			this.dataColumn22 = new global::System.Data.DataColumn();
			this.dataColumn23 = new global::System.Data.DataColumn();
			this.dataColumn24 = new global::System.Data.DataColumn();
			this.dataColumn25 = new global::System.Data.DataColumn();
			this.annotationDataSet = new global::System.Data.DataSet();
			this.soundTable = new global::System.Data.DataTable();
			this.dataColumn14 = new global::System.Data.DataColumn();
			this.dataColumn13 = new global::System.Data.DataColumn();
			this.dataColumn15 = new global::System.Data.DataColumn();
			this.dataColumn16 = new global::System.Data.DataColumn();
			this.dataColumn17 = new global::System.Data.DataColumn();
			this.dataColumn18 = new global::System.Data.DataColumn();
			this.dataColumn19 = new global::System.Data.DataColumn();
			this.dataTable5 = new global::System.Data.DataTable();
			this.dataColumn30 = new global::System.Data.DataColumn();
			this.dataColumn31 = new global::System.Data.DataColumn();
			this.dataTable6 = new global::System.Data.DataTable();
			this.dataColumn32 = new global::System.Data.DataColumn();
			this.dataColumn33 = new global::System.Data.DataColumn();
			this.phonesDataSet = new global::System.Data.DataSet();
			this.dataTable1 = new global::System.Data.DataTable();
			this.dataColumn3 = new global::System.Data.DataColumn();
			this.dataColumn4 = new global::System.Data.DataColumn();
			this.dataColumn5 = new global::System.Data.DataColumn();
			this.dataColumn6 = new global::System.Data.DataColumn();
			this.dataColumn7 = new global::System.Data.DataColumn();
			this.dataColumn8 = new global::System.Data.DataColumn();
			this.dataColumn9 = new global::System.Data.DataColumn();
			this.dataTable2 = new global::System.Data.DataTable();
			this.dataColumn10 = new global::System.Data.DataColumn();
			this.dataColumn11 = new global::System.Data.DataColumn();
			this.dataColumn12 = new global::System.Data.DataColumn();
			this.dataTable3 = new global::System.Data.DataTable();
			this.dataColumn20 = new global::System.Data.DataColumn();
			this.dataColumn21 = new global::System.Data.DataColumn();
			this.accentExceptionsDataSet = new global::System.Data.DataSet();
			this.accentException = new global::System.Data.DataTable();
			this.dataColumn34 = new global::System.Data.DataColumn();
			this.dataColumn35 = new global::System.Data.DataColumn();
			((global::System.ComponentModel.ISupportInitialize)(this.optionsDataSet)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.dataTable7)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.solutionDataSet)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.solutionItem)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.syllablePatternsDataSet)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.dataTable4)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.annotationDataSet)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.soundTable)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.dataTable5)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.dataTable6)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.phonesDataSet)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.dataTable2)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.dataTable3)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.accentExceptionsDataSet)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.accentException)).BeginInit();
			// 
			// optionsDataSet
			// 
			this.optionsDataSet.DataSetName = "OptionsDataSet";
			this.optionsDataSet.Tables.AddRange(new global::System.Data.DataTable[] {
            this.dataTable7});
			// 
			// dataTable7
			// 
			this.dataTable7.Columns.AddRange(new global::System.Data.DataColumn[] {
            this.dataColumn36,
            this.dataColumn37});
			this.dataTable7.Constraints.AddRange(new global::System.Data.Constraint[] {
            new global::System.Data.UniqueConstraint("Constraint1", new string[] {
                        "Key"}, false)});
			this.dataTable7.TableName = "Option";
			// 
			// dataColumn36
			// 
			this.dataColumn36.ColumnMapping = global::System.Data.MappingType.Attribute;
			this.dataColumn36.ColumnName = "Key";
			// 
			// dataColumn37
			// 
			this.dataColumn37.ColumnMapping = global::System.Data.MappingType.Attribute;
			this.dataColumn37.ColumnName = "Value";
			this.dataColumn37.DefaultValue = "";
			// 
			// solutionDataSet
			// 
			this.solutionDataSet.DataSetName = "SolutionDataSet";
			this.solutionDataSet.Tables.AddRange(new global::System.Data.DataTable[] {
            this.solutionItem});
			// 
			// solutionItem
			// 
			this.solutionItem.Columns.AddRange(new global::System.Data.DataColumn[] {
            this.name,
            this.text,
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn26,
            this.dataColumn27,
            this.dataColumn28,
            this.dataColumn29});
			this.solutionItem.TableName = "SolutionItem";
			// 
			// name
			// 
			this.name.ColumnMapping = global::System.Data.MappingType.Attribute;
			this.name.ColumnName = "Name";
			// 
			// text
			// 
			this.text.ColumnMapping = global::System.Data.MappingType.Attribute;
			this.text.ColumnName = "Text";
			// 
			// dataColumn1
			// 
			this.dataColumn1.ColumnMapping = global::System.Data.MappingType.Attribute;
			this.dataColumn1.ColumnName = "Sound";
			// 
			// dataColumn2
			// 
			this.dataColumn2.ColumnMapping = global::System.Data.MappingType.Attribute;
			this.dataColumn2.ColumnName = "Annotation";
			// 
			// dataColumn26
			// 
			this.dataColumn26.AllowDBNull = false;
			this.dataColumn26.ColumnMapping = global::System.Data.MappingType.Attribute;
			this.dataColumn26.ColumnName = "Modified";
			this.dataColumn26.DataType = typeof(bool);
			this.dataColumn26.DefaultValue = false;
			// 
			// dataColumn27
			// 
			this.dataColumn27.AllowDBNull = false;
			this.dataColumn27.ColumnMapping = global::System.Data.MappingType.Attribute;
			this.dataColumn27.ColumnName = "Checked";
			this.dataColumn27.DataType = typeof(bool);
			this.dataColumn27.DefaultValue = false;
			// 
			// dataColumn28
			// 
			this.dataColumn28.Caption = "Text";
			this.dataColumn28.ColumnMapping = global::System.Data.MappingType.Attribute;
			this.dataColumn28.ColumnName = "IsText";
			this.dataColumn28.DataType = typeof(bool);
			this.dataColumn28.DefaultValue = false;
			// 
			// dataColumn29
			// 
			this.dataColumn29.Caption = "Annotation";
			this.dataColumn29.ColumnMapping = global::System.Data.MappingType.Attribute;
			this.dataColumn29.ColumnName = "IsAnnotation";
			this.dataColumn29.DataType = typeof(bool);
			this.dataColumn29.DefaultValue = false;
			// 
			// syllablePatternsDataSet
			// 
			this.syllablePatternsDataSet.DataSetName = "SyllablePatterns";
			this.syllablePatternsDataSet.Tables.AddRange(new global::System.Data.DataTable[] {
            this.dataTable4});
			// 
			// dataTable4
			// 
			this.dataTable4.Columns.AddRange(new global::System.Data.DataColumn[] {
            this.dataColumn22,
            this.dataColumn23,
            this.dataColumn24,
            this.dataColumn25});
			this.dataTable4.Constraints.AddRange(new global::System.Data.Constraint[] {
            new global::System.Data.UniqueConstraint("Constraint1", new string[] {
                        "ID"}, true)});
			this.dataTable4.PrimaryKey = new global::System.Data.DataColumn[] {
        this.dataColumn22};
			this.dataTable4.TableName = "SyllablePattern";
			// 
			// dataColumn22
			// 
			this.dataColumn22.AllowDBNull = false;
			this.dataColumn22.AutoIncrement = true;
			this.dataColumn22.ColumnMapping = global::System.Data.MappingType.Attribute;
			this.dataColumn22.ColumnName = "ID";
			this.dataColumn22.DataType = typeof(int);
			// 
			// dataColumn23
			// 
			this.dataColumn23.AllowDBNull = false;
			this.dataColumn23.ColumnMapping = global::System.Data.MappingType.Attribute;
			this.dataColumn23.ColumnName = "Pattern";
			// 
			// dataColumn24
			// 
			this.dataColumn24.AllowDBNull = false;
			this.dataColumn24.ColumnMapping = global::System.Data.MappingType.Attribute;
			this.dataColumn24.ColumnName = "StandardPattern";
			// 
			// dataColumn25
			// 
			this.dataColumn25.ColumnMapping = global::System.Data.MappingType.Attribute;
			this.dataColumn25.ColumnName = "Factory";
			this.dataColumn25.DataType = typeof(bool);
			this.dataColumn25.DefaultValue = false;
			// 
			// annotationDataSet
			// 
			this.annotationDataSet.DataSetName = "AnnotationDataSet";
			this.annotationDataSet.Tables.AddRange(new global::System.Data.DataTable[] {
            this.soundTable,
            this.dataTable5,
            this.dataTable6});
			// 
			// soundTable
			// 
			this.soundTable.Columns.AddRange(new global::System.Data.DataColumn[] {
            this.dataColumn14,
            this.dataColumn13,
            this.dataColumn15,
            this.dataColumn16,
            this.dataColumn17,
            this.dataColumn18,
            this.dataColumn19});
			this.soundTable.Constraints.AddRange(new global::System.Data.Constraint[] {
            new global::System.Data.UniqueConstraint("Constraint1", new string[] {
                        "Samples"}, false)});
			this.soundTable.TableName = "Sound";
			// 
			// dataColumn14
			// 
			this.dataColumn14.ColumnMapping = global::System.Data.MappingType.Attribute;
			this.dataColumn14.ColumnName = "Samples";
			this.dataColumn14.DataType = typeof(int);
			// 
			// dataColumn13
			// 
			this.dataColumn13.ColumnName = "Label";
			// 
			// dataColumn15
			// 
			this.dataColumn15.ColumnName = "SyllableInitial";
			this.dataColumn15.DataType = typeof(bool);
			this.dataColumn15.DefaultValue = false;
			// 
			// dataColumn16
			// 
			this.dataColumn16.ColumnName = "WordInitial";
			this.dataColumn16.DataType = typeof(bool);
			this.dataColumn16.DefaultValue = false;
			// 
			// dataColumn17
			// 
			this.dataColumn17.ColumnName = "ProsodicWordInitial";
			this.dataColumn17.DataType = typeof(bool);
			this.dataColumn17.DefaultValue = false;
			// 
			// dataColumn18
			// 
			this.dataColumn18.ColumnName = "WordAccent";
			this.dataColumn18.DefaultValue = "False";
			// 
			// dataColumn19
			// 
			this.dataColumn19.ColumnName = "Phrase";
			// 
			// dataTable5
			// 
			this.dataTable5.Columns.AddRange(new global::System.Data.DataColumn[] {
            this.dataColumn30,
            this.dataColumn31});
			this.dataTable5.TableName = "Accent";
			// 
			// dataColumn30
			// 
			this.dataColumn30.AllowDBNull = false;
			this.dataColumn30.ColumnMapping = global::System.Data.MappingType.Attribute;
			this.dataColumn30.ColumnName = "Key";
			// 
			// dataColumn31
			// 
			this.dataColumn31.AllowDBNull = false;
			this.dataColumn31.ColumnMapping = global::System.Data.MappingType.Attribute;
			this.dataColumn31.ColumnName = "Value";
			// 
			// dataTable6
			// 
			this.dataTable6.Columns.AddRange(new global::System.Data.DataColumn[] {
            this.dataColumn32,
            this.dataColumn33});
			this.dataTable6.TableName = "Phrase";
			// 
			// dataColumn32
			// 
			this.dataColumn32.AllowDBNull = false;
			this.dataColumn32.ColumnMapping = global::System.Data.MappingType.Attribute;
			this.dataColumn32.ColumnName = "Key";
			// 
			// dataColumn33
			// 
			this.dataColumn33.AllowDBNull = false;
			this.dataColumn33.ColumnMapping = global::System.Data.MappingType.Attribute;
			this.dataColumn33.ColumnName = "Value";
			// 
			// phonesDataSet
			// 
			this.phonesDataSet.DataSetName = "PhonesDataSet";
			this.phonesDataSet.Tables.AddRange(new global::System.Data.DataTable[] {
            this.dataTable1,
            this.dataTable2,
            this.dataTable3});
			// 
			// dataTable1
			// 
			this.dataTable1.Columns.AddRange(new global::System.Data.DataColumn[] {
            this.dataColumn3,
            this.dataColumn4,
            this.dataColumn5,
            this.dataColumn6,
            this.dataColumn7,
            this.dataColumn8,
            this.dataColumn9});
			this.dataTable1.TableName = "Phone";
			// 
			// dataColumn3
			// 
			this.dataColumn3.AllowDBNull = false;
			this.dataColumn3.AutoIncrement = true;
			this.dataColumn3.ColumnMapping = global::System.Data.MappingType.Attribute;
			this.dataColumn3.ColumnName = "ID";
			this.dataColumn3.DataType = typeof(int);
			// 
			// dataColumn4
			// 
			this.dataColumn4.AllowDBNull = false;
			this.dataColumn4.ColumnMapping = global::System.Data.MappingType.Attribute;
			this.dataColumn4.ColumnName = "Label";
			// 
			// dataColumn5
			// 
			this.dataColumn5.AllowDBNull = false;
			this.dataColumn5.ColumnMapping = global::System.Data.MappingType.Attribute;
			this.dataColumn5.ColumnName = "LabelCS";
			// 
			// dataColumn6
			// 
			this.dataColumn6.AllowDBNull = false;
			this.dataColumn6.ColumnMapping = global::System.Data.MappingType.Attribute;
			this.dataColumn6.ColumnName = "IDArticulationManner";
			this.dataColumn6.DataType = typeof(int);
			// 
			// dataColumn7
			// 
			this.dataColumn7.AllowDBNull = false;
			this.dataColumn7.ColumnMapping = global::System.Data.MappingType.Attribute;
			this.dataColumn7.ColumnName = "IDArticulationPlace";
			this.dataColumn7.DataType = typeof(int);
			// 
			// dataColumn8
			// 
			this.dataColumn8.ColumnMapping = global::System.Data.MappingType.Attribute;
			this.dataColumn8.ColumnName = "Voice";
			this.dataColumn8.DataType = typeof(bool);
			this.dataColumn8.DefaultValue = false;
			// 
			// dataColumn9
			// 
			this.dataColumn9.ColumnMapping = global::System.Data.MappingType.Attribute;
			this.dataColumn9.ColumnName = "Pause";
			this.dataColumn9.DataType = typeof(bool);
			this.dataColumn9.DefaultValue = false;
			// 
			// dataTable2
			// 
			this.dataTable2.Columns.AddRange(new global::System.Data.DataColumn[] {
            this.dataColumn10,
            this.dataColumn11,
            this.dataColumn12});
			this.dataTable2.Constraints.AddRange(new global::System.Data.Constraint[] {
            new global::System.Data.UniqueConstraint("Constraint1", new string[] {
                        "ID"}, true)});
			this.dataTable2.PrimaryKey = new global::System.Data.DataColumn[] {
        this.dataColumn10};
			this.dataTable2.TableName = "ArticulationManner";
			// 
			// dataColumn10
			// 
			this.dataColumn10.AllowDBNull = false;
			this.dataColumn10.AutoIncrement = true;
			this.dataColumn10.ColumnMapping = global::System.Data.MappingType.Attribute;
			this.dataColumn10.ColumnName = "ID";
			this.dataColumn10.DataType = typeof(int);
			// 
			// dataColumn11
			// 
			this.dataColumn11.AllowDBNull = false;
			this.dataColumn11.ColumnMapping = global::System.Data.MappingType.Attribute;
			this.dataColumn11.ColumnName = "Name";
			// 
			// dataColumn12
			// 
			this.dataColumn12.ColumnMapping = global::System.Data.MappingType.Attribute;
			this.dataColumn12.ColumnName = "Vowel";
			this.dataColumn12.DataType = typeof(bool);
			this.dataColumn12.DefaultValue = false;
			// 
			// dataTable3
			// 
			this.dataTable3.Columns.AddRange(new global::System.Data.DataColumn[] {
            this.dataColumn20,
            this.dataColumn21});
			this.dataTable3.Constraints.AddRange(new global::System.Data.Constraint[] {
            new global::System.Data.UniqueConstraint("Constraint1", new string[] {
                        "ID"}, true)});
			this.dataTable3.PrimaryKey = new global::System.Data.DataColumn[] {
        this.dataColumn20};
			this.dataTable3.TableName = "ArticulationPlace";
			// 
			// dataColumn20
			// 
			this.dataColumn20.AllowDBNull = false;
			this.dataColumn20.AutoIncrement = true;
			this.dataColumn20.ColumnMapping = global::System.Data.MappingType.Attribute;
			this.dataColumn20.ColumnName = "ID";
			this.dataColumn20.DataType = typeof(int);
			// 
			// dataColumn21
			// 
			this.dataColumn21.AllowDBNull = false;
			this.dataColumn21.ColumnMapping = global::System.Data.MappingType.Attribute;
			this.dataColumn21.ColumnName = "Name";
			// 
			// accentExceptionsDataSet
			// 
			this.accentExceptionsDataSet.DataSetName = "AccentExceptions";
			this.accentExceptionsDataSet.Tables.AddRange(new global::System.Data.DataTable[] {
            this.accentException});
			// 
			// accentException
			// 
			this.accentException.Columns.AddRange(new global::System.Data.DataColumn[] {
            this.dataColumn34,
            this.dataColumn35});
			this.accentException.TableName = "AccentException";
			// 
			// dataColumn34
			// 
			this.dataColumn34.AllowDBNull = false;
			this.dataColumn34.ColumnName = "Key";
			// 
			// dataColumn35
			// 
			this.dataColumn35.AllowDBNull = false;
			this.dataColumn35.ColumnName = "Value";
			this.dataColumn35.DataType = typeof(int);
			this.dataColumn35.DefaultValue = 0;
			((global::System.ComponentModel.ISupportInitialize)(this.optionsDataSet)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.dataTable7)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.solutionDataSet)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.solutionItem)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.syllablePatternsDataSet)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.dataTable4)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.annotationDataSet)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.soundTable)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.dataTable5)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.dataTable6)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.phonesDataSet)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.dataTable2)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.dataTable3)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.accentExceptionsDataSet)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.accentException)).EndInit();

		}

		#endregion

	}
}
