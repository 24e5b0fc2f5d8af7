/*
 * Models a named task variable that holds a single string, a string list, a two-dimensional array,
 * random-generation settings or a manual-correlation text. It also holds source settings: a file
 * path, an Excel/CSV selection or a database query. The Type and ValueType pair decides whether
 * Value reads and writes the backing object _value or FilePath. The same pair drives Load,
 * SaveToXml and Clone, so all four must be changed together when a case is added. Load builds a
 * variable from a VAR XML node, SaveToXml writes one back under a parent node, and Clone rebuilds
 * an instance through the matching constructor.
 */
using System;
using System.Data;
using System.Xml;
using System.ComponentModel;
using System.Collections.Generic;
using static Automation.Core.Shared.Enums;
using Automation.Core.BaseObjects;
using Automation.Core.Shared;
using Automation.Core.Arrays;
using StringValues;
using ejKGYE9oldRMBCNEOt;
using TaskFileStorage;
using XmlConfig;

namespace Automation.Core.TaskModel.VariableModel
{
    [LicenseProvider(typeof(CommandLicenseProvider.LicenseKeyProvider))]
    public class Variable : IVariable
    {
        /// <summary>
        /// Runs once, before the first constructor or the static Load executes.
        /// LicenseManager.Validate throws LicenseException when the provider grants no license, so
        /// a failed check makes every use of the type fail.
        /// </summary>
        static Variable()
        {
            LicenseManager.Validate(typeof(Variable));
        }

        /// <summary>
        /// Builds a Type.Value variable. For ValueTypes.Value the text goes into a StringObject,
        /// which is empty when value is null. For any other value type the text is kept as FilePath
        /// and _value stays null. For example, FromFile with "a.txt" leaves _value null and sets
        /// FilePath to "a.txt".
        /// </summary>
        public Variable(ITask task, string name, ValueTypes valueType, string value, bool regularExpression = false)
        {
            this.ParentTask		= task;
            this.Name			= name;
            this.Type			= Types.Value;
            this.ValueType		= valueType;
            this.RegularExpression = regularExpression;
            if (valueType.Equals(ValueTypes.Value))
            {
                _value = new StringObject();
                if (value !=null)
                    _value = new StringObject((string)value);
            }
            
            else
                this.FilePath	= value;
        }

        /// <summary>
        /// Builds a manual-correlation variable whose ValueType is RegularExpression. The text is
        /// held in a StringObject, which is empty when value is null.
        /// </summary>
        public Variable(ITask task, string name, string value)
        {
            this.ParentTask = task;
            this.Name = name;
            this.Type = Types.ManualCorrelation;
            this.ValueType = ValueTypes.RegularExpression;

            if (this.ValueType.Equals(ValueTypes.RegularExpression))
            {
                _value = new StringObject();
                if (value != null)
                    _value = new StringObject((string)value);
            }
            else
                this.FilePath = value;

        }

        /// <summary>
        /// Builds a random variable from its settings only; no backing object is created. For this
        /// type the Value getter returns string.Empty and the setter ignores writes.
        /// </summary>
        public Variable(ITask task, string name, RandomTypes randomType, int stringLength, int From, int To)
        {
            this.ParentTask			= task;
            this.Name				= name;
            this.Type				= Types.Random;
            this.RandomType			= randomType;
            this.RandomStringLength = stringLength;
            this.RandomNoRangeFrom  = From;
            this.RandomNoRangeTo	= To;
        }

        /// <summary>
        /// Builds a list or two-dimensional variable with no backing object. _value stays null
        /// until Value is set or SetBaseObject is called.
        /// </summary>
        public Variable(ITask task, string name, bool makeRandom, ValueTypes valueType, ArrayOptions arrayOption)
        {
            this.ParentTask	= task;
            this.Name		= name;
            this.Type		= Types.List;
            this.MakeRandom = makeRandom;
            this.ValueType	= valueType;

            // Only two distinct ArrayOptions values exist. OneDimension, including its aliases
            // Concatenate and RESERVED_useAsString, keeps Type List.
            if (arrayOption.Equals(ArrayOptions.OneDimension))
            {
                this.Type = Types.List;
            }
            else if(arrayOption.Equals(ArrayOptions.TwoDimention))
            {
                // The two-dimensional kind depends on the running product type, not on any
                // argument. It is Array under AAS, LT or AAES and DataTable under any other
                // product.
                if (Common.ProductType == Enums.ProductTypes.AAS || Common.ProductType == Enums.ProductTypes.LT ||
                    Common.ProductType ==Enums.ProductTypes.AAES)
                    this.Type = Types.Array;
                else
                  this.Type = Types.DataTable; 
            }
        }

        public string Name { get; set; }
        public object Value
        {
            // Returns the backing collection itself for list and array variables sourced by Value,
            // and FilePath for FromFile sources. Value and ManualCorrelation variables return
            // their text. Every other combination, such as Random or a ReadFromDatabase source,
            // returns string.Empty.
            get
            {
                if ((this.Type == Types.List)
                    && (this.ValueType == ValueTypes.Value))
                {
                    // An unset list returns null, not an empty list, so callers must check before
                    // enumerating.
                    if (_value != null)
                        return (List<string>)_value.Value;
                    else
                        return null;
                }
                if ((this.Type == Types.List)
                    && (this.ValueType == ValueTypes.FromFile))
                    return FilePath;
                if (((this.Type == Types.DataTable) || (this.Type == Types.Array))
                    && (this.ValueType == ValueTypes.Value))
                {
                    if (_value != null)
                        return (Array)_value.Value;
                    else
                        return null;
                }
                if (((this.Type == Types.DataTable) || (this.Type == Types.Array))
                    && (this.ValueType == ValueTypes.FromFile))
                    return FilePath;
                // Checked regardless of ValueType, so a manual-correlation variable always answers
                // with its stored text.
                if (this.Type == Types.ManualCorrelation)
                    return _value.Value.ToString();
                if ((this.Type == Types.Value)
                    && (this.ValueType == ValueTypes.Value))
                    return _value.Value.ToString();
                if ((this.Type == Types.Value)
                    && (this.ValueType == ValueTypes.FromFile))
                    return FilePath;
                return string.Empty;
            }
            // Writes go to _value or FilePath according to Type and ValueType. Mismatched input is
            // mostly ignored silently, and only a Value variable with an unsupported source
            // throws.
            set
            {
                if (this.Type == Types.Random)
                    return;
                if (this.Type == Types.ManualCorrelation)
                {
                   // value.ToString() is called before storing, so a null value throws
                   // NullReferenceException here and in the other string branches.
                   if(_value == null)
                       _value = new StringObject((string)value.ToString());
                    else
                        _value.Value = (string)value.ToString();
                }
                else if ((this.Type == Types.Value)
                    && (this.ValueType == ValueTypes.Value))
                {
                    if (_value == null)
                        _value = new StringObject((string)value.ToString());
                    else
                        _value.Value = (string)value.ToString();
                }
                else if ((this.Type == Types.Value)
                    && (this.ValueType == ValueTypes.FromFile))
                    FilePath = (string)value.ToString();
                else if (this.Type == Types.Value)
                    throw new Exception("Invalid value type.");
                else if ((this.Type == Types.List)
                    && (this.ValueType == ValueTypes.Value))
                {
                    if (_value == null)
                        _value = new StringListObject();
                    // Compares type names exactly, so only a List<string> is stored; a string
                    // array or another collection returns without a change. The empty
                    // StringListObject created just above stays in place even when the value is
                    // rejected.
                    if (value.GetType().ToString().Equals(typeof(List<string>).ToString()))
                        _value.Value = (List<string>)value;
                    else
                        return;
                }
                else if ((this.Type == Types.List)
                    && (this.ValueType == ValueTypes.FromFile))
                    FilePath = (string)value.ToString();
                else
                {
                    // List variables with Excel/CSV or database sources fall through to here and
                    // are left unchanged.
                    if ((this.Type == Types.DataTable) || (this.Type == Types.Array))
                    {
                        if (this.ValueType == ValueTypes.Value)
                        {
                            // Non-Array input is ignored. An existing backing object is updated in
                            // place rather than replaced.
                            if (_value == null && value is Array)
                                _value = new ArrayObject((Array)value);
                            else if (value is Array)
                                _value.Value = (Array)value;
                        }
                        else if (this.ValueType == ValueTypes.FromFile)
                            FilePath = (string)value.ToString();
                    }
                }
            }
        }
        public Types Type { get; set; }
        public ValueTypes ValueType { get; set; }
        public RandomTypes RandomType { get; set; }
        public bool MakeRandom { get; set; }
        public bool RegularExpression { get; set; }
        public int RandomStringLength { get; set; }
        public int RandomNoRangeFrom { get; set; }
        public int RandomNoRangeTo { get; set; }
        public ITask ParentTask { get; set; }
        public string RowName { get; set; }
        public string ColumnName { get; set; }
        public string FromCell { get; set; }
        public string ToCell { get; set; }
        /// <summary>
        /// Backing object shared by Value, GetBaseObject/SetBaseObject, SaveToXml and Clone. It is
        /// a StringObject, StringListObject or ArrayObject depending on Type.
        /// </summary>
        IBaseObject _value;
        /// <summary>
        /// Hands out the instance itself, so changes made through it change this variable.
        /// </summary>
        internal IBaseObject GetBaseObject()
        {
            return _value;
        }

        /// <summary>
        /// The new object is not checked against Type. The Value getter casts to List&lt;string&gt;
        /// or Array, so a mismatched object makes those casts throw.
        /// </summary>
        internal void SetBaseObject(IBaseObject value)
        {
            _value = value;
        }

        public ExcelCSVOptions ExcelCsvOption { get; set; }
        public string ConnString { get; set; }
        public string SqlQuery { get; set; }
        public string FilePath { get; set; }

        /// <summary>
        /// Simple, SimpleVariable and Single share Value's number. Enum.Parse in Load therefore
        /// maps those names to Types.Value.
        /// </summary>
        public enum Types
        {
            Value,
            List,
            Random,
            DataTable,
            Array,
            ManualCorrelation,
            // names the variable dialogs use for a single value
            Simple = Value,
            SimpleVariable = Value,
            Single = Value
        }
        /// <summary>
        /// Aliases share numbers with the first seven members. Enum.Parse is case-sensitive by
        /// default, so text and Text are listed separately so that both spellings parse.
        /// </summary>
        public enum ValueTypes
        {
            Value,
            FromFile,
            ReadFromExcelOrCsv,
            ReadFromDatabase,
            RegularExpression,
            Number,
            folder,
            // names the variable dialogs use for the sources above
            Text = Value,
            text = Value,
            List = Value,
            ListCollection = Value,
            Array = Value,
            File = FromFile,
            excelfile = ReadFromExcelOrCsv,
            ListDataTable = ReadFromExcelOrCsv,
            Database = ReadFromDatabase,
            database = ReadFromDatabase,
            DatabaseValue = ReadFromDatabase
        }
        /// <summary>
        /// Selects between string and number generation; Load defaults to String when the RTYP
        /// attribute is missing.
        /// </summary>
        public enum RandomTypes
		{
            String,
            Number
        }
        /// <summary>
        /// TwoDimensional is an alias of TwoDimention, so both spellings take the same branch in
        /// the constructor.
        /// </summary>
        public enum ArrayOptions
        {
            OneDimension,
            TwoDimention,
            TwoDimensional = TwoDimention,
            Concatenate = OneDimension,
            RESERVED_useAsString = OneDimension
        }
        /// <summary>
        /// Decides which cell-selection children are read and written. EntireRow uses ROW,
        /// EntireColumn uses COL, Range uses FRM and TO, and AllData uses none.
        /// </summary>
        public enum ExcelCSVOptions
        {
            EntireRow,
            EntireColumn,
            Range,
            AllData,
            Row = EntireRow,
            RowData = EntireRow,
            Column = EntireColumn,
            ColumnData = EntireColumn,
            Area = Range,
            RowColData = Range,
            All = AllData
        }

        /// <summary>
        /// Starts from a Value-type variable with an empty name and an empty StringObject, which is
        /// what a null node returns. Attribute and child names come from VariableAttribs and match
        /// those written by SaveToXml.
        /// </summary>
        public static IVariable Load(ITask task, XmlNode node)
        {
            Variable var = new Variable(task, "", ValueTypes.Value, "");
            if (node != null)
            {
                var.Name = node.GetStringAttribute(VariableAttribs.NAM.ToString(), "");
                // Enum.Parse throws ArgumentException for a TYP name that is not a Types member or
                // alias. A missing attribute gives "Value".
                var.Type = (Types)Enum.Parse(typeof(Variable.Types), node.GetStringAttribute(VariableAttribs.TYP.ToString(),"Value"));

                if (var.Type == Types.Value)
                {
                    var.RegularExpression = node.GetBoolAttribute(Automation.Core.Shared.Enums.VariableAttribs.REGEX.ToString(), false);
                    var.ValueType = (ValueTypes)Enum.Parse(typeof(Variable.ValueTypes), node.GetStringAttribute(VariableAttribs.VTYP.ToString(), "Value"));
                    switch (var.ValueType)
                    {
                        case ValueTypes.Value:
                            // Replaces the empty default StringObject with the node's text
                            // content.
                            var.SetBaseObject(new StringObject(node.InnerText));
                            break;
                        case ValueTypes.FromFile:
                            var.FilePath = Convert.ToString(node.InnerText);                       
                            break;
                        case ValueTypes.ReadFromExcelOrCsv:
                            // The Excel/CSV children are read only when the node has some text. A
                            // node without text keeps the default FilePath, ExcelCsvOption and
                            // cell fields.
                            if (!string.IsNullOrEmpty(node.InnerText))
                            {
                                var.FilePath = node.GetChildString(VariableAttribs.FPAT.ToString(), "");
                                // The option defaults to EntireRow, so a missing EXOPT child still
                                // reads the ROW child.
                                var.ExcelCsvOption = (ExcelCSVOptions)Enum.Parse(typeof(ExcelCSVOptions), node.GetChildString(VariableAttribs.EXOPT.ToString(), "EntireRow"));

                                switch (var.ExcelCsvOption)
                                {
                                    case ExcelCSVOptions.EntireRow:
                                        var.RowName = node.GetChildString(VariableAttribs.ROW.ToString(), "");
                                        break;
                                    case ExcelCSVOptions.EntireColumn:
                                        var.ColumnName = node.GetChildString(VariableAttribs.COL.ToString(), "");
                                        break;
                                    case ExcelCSVOptions.Range:
                                        var.FromCell = node.GetChildString(VariableAttribs.FRM.ToString(), "");
                                        var.ToCell = node.GetChildString(VariableAttribs.TO.ToString(), "");
                                        break;
                                }
                            }
                            break;
                        case ValueTypes.ReadFromDatabase:
                            var.ConnString = node.GetChildString(VariableAttribs.CNSTR.ToString(), "");
                            var.SqlQuery = node.GetChildString(VariableAttribs.SQRY.ToString(), "");
                            break;

                    }
                }
                else
                    if ((var.Type == Types.DataTable) || (var.Type == Types.List) || (var.Type == Types.Array))
                {
                    var.MakeRandom = node.GetBoolAttribute(VariableAttribs.MRAN.ToString(), false);
                    var.ValueType = (ValueTypes)Enum.Parse(typeof(Variable.ValueTypes), node.GetStringAttribute(VariableAttribs.VTYP.ToString(), "Value"));

                    switch (var.ValueType)
                    {
                        case ValueTypes.Value:
                            // Lists are parsed from the raw inner XML by
                            // StringListObject.FromString. DataTable and Array variables go
                            // through ArrayObject.Parse.
                            if (node.InnerXml != null)
                            {
                                if (var.Type == Types.List)
                                    var.SetBaseObject(StringListObject.FromString(node.InnerXml));
                                else
                                    var.SetBaseObject(ArrayObject.Parse(node.InnerXml));
                            }
                            break;
                        case ValueTypes.FromFile:
                            // List, DataTable and Array variables keep the empty StringObject from
                            // the default constructor here, because only FilePath is set.
                            var.FilePath = Convert.ToString(node.InnerText);
                            break;
                        case ValueTypes.ReadFromExcelOrCsv:
                            if (!string.IsNullOrEmpty(node.InnerText))
                            {
                                var.FilePath = node.GetChildString(VariableAttribs.FPAT.ToString(), "");
                                var.ExcelCsvOption = (ExcelCSVOptions)Enum.Parse(typeof(ExcelCSVOptions), node.GetChildString(VariableAttribs.EXOPT.ToString(), "EntireRow"));

                                switch (var.ExcelCsvOption)
                                {
                                    case ExcelCSVOptions.EntireRow:
                                        var.RowName = node.GetChildString(VariableAttribs.ROW.ToString(), "");
                                        break;
                                    case ExcelCSVOptions.EntireColumn:
                                        var.ColumnName = node.GetChildString(VariableAttribs.COL.ToString(), "");
                                        break;
                                    case ExcelCSVOptions.Range:
                                        var.FromCell = node.GetChildString(VariableAttribs.FRM.ToString(), "");
                                        var.ToCell = node.GetChildString(VariableAttribs.TO.ToString(), "");
                                        break;
                                }
                            }
                            break;
                        case ValueTypes.ReadFromDatabase:
                            var.ConnString = node.GetChildString(VariableAttribs.CNSTR.ToString(), "");
                            var.SqlQuery = node.GetChildString(VariableAttribs.SQRY.ToString(), "");
                            break;
                    }
                }
                else if (var.Type == Types.Random)
                {
                    // Missing attributes give a String type and zero length and range bounds.
                    var.RandomType = (RandomTypes)Enum.Parse(typeof(Variable.RandomTypes), node.GetStringAttribute(VariableAttribs.RTYP.ToString(),"String"));
                    var.RandomStringLength = node.GetIntAttribute(VariableAttribs.RLEN.ToString(), 0);
                    var.RandomNoRangeFrom = node.GetIntAttribute(VariableAttribs.RFRM.ToString(), 0);
                    var.RandomNoRangeTo = node.GetIntAttribute(VariableAttribs.RTO.ToString(), 0);
                }
                else if (var.Type == Types.ManualCorrelation)
                {
                    // VTYP defaults to RegularExpression to match what the manual-correlation
                    // constructor sets. The stored text becomes a new StringObject.
                    var.ValueType = (ValueTypes)Enum.Parse(typeof(Variable.ValueTypes), node.GetStringAttribute(VariableAttribs.VTYP.ToString(), ValueTypes.RegularExpression.ToString()));
                    var.SetBaseObject(new StringObject(node.InnerText));
                }
            }
            return var;
        }

        /// <summary>
        /// Creates a VAR element and fills attributes and children from Type and ValueType, using
        /// the names that Load reads. It returns string.Empty on success; otherwise it logs the
        /// exception and returns its message. Because the append sits in finally, the node is
        /// attached to p even when writing stops partway through.
        /// </summary>
        internal string SaveToXml(TaskFileStore e, XmlNode p)
		{
			XmlNode node = e.CreateElement(TaskNodes.VAR.ToString());
			try
			{
				if(e != null)
				{
					e.AddAttribute(node,VariableAttribs.NAM.ToString() ,this.Name);
					e.AddAttribute(node,VariableAttribs.TYP.ToString() ,this.Type .ToString());

					if (this.Type == Types.Value)
                    {
                        // REGEX is written only for Value variables, matching the only branch of
                        // Load that reads it.
                        e.AddAttribute(node, VariableAttribs.REGEX.ToString(), this.RegularExpression.ToString());
						e.AddAttribute(node,VariableAttribs.VTYP.ToString() ,this.ValueType .ToString());
	
						StringObject sObj = new StringObject();
						switch(this.ValueType)
						{
							case ValueTypes.Value:
								// Goes through the Value getter, so the saved content is the
								// stored text.
								sObj.Value  = this.Value;
								sObj.SaveToXml(e,node);
								break;
							case ValueTypes.FromFile:
								// For a file source, the path itself is saved as the node's text,
								// which Load reads back into FilePath.
								sObj.Value  = this.FilePath;
								sObj.SaveToXml(e,node);
								break;
							case ValueTypes.ReadFromExcelOrCsv:
								e.AddChildElement(node,VariableAttribs.FPAT.ToString() ,this.FilePath);
								e.AddChildElement(node,VariableAttribs.EXOPT.ToString() ,this.ExcelCsvOption .ToString());

								switch (this.ExcelCsvOption)
								{
									case ExcelCSVOptions.EntireRow:
										e.AddChildElement(node,VariableAttribs.ROW.ToString() ,this.RowName );
										break;
									case ExcelCSVOptions.EntireColumn:
										e.AddChildElement(node,VariableAttribs.COL.ToString() ,this.ColumnName);
										break;
									case ExcelCSVOptions.Range:
										e.AddChildElement(node,VariableAttribs.FRM.ToString() ,this.FromCell );
										e.AddChildElement(node,VariableAttribs.TO.ToString() ,this.ToCell  );
										break;
								}
								break;
							case ValueTypes.ReadFromDatabase:
								e.AddChildElement(node,VariableAttribs.CNSTR.ToString() ,this.ConnString );
								e.AddChildElement(node,VariableAttribs.SQRY.ToString() ,this.SqlQuery  );
								break;
						}
					}
					else if(this.Type == Types.List)
					{
						e.AddAttribute(node,VariableAttribs.MRAN.ToString() ,this.MakeRandom .ToString());
						e.AddAttribute(node,VariableAttribs.VTYP.ToString() ,this.ValueType .ToString());

						switch(this.ValueType)
						{
							case ValueTypes.Value:
                                // Direct cast to StringListObject. A variable with no backing
                                // object writes no list content.
                                StringListObject lObj = (StringListObject)this.GetBaseObject();
								if (lObj != null)
									lObj.WriteXml(e,node);
								break;
							case ValueTypes.FromFile:
								StringObject sObj =  new StringObject(this.FilePath);
								sObj.SaveToXml(e,node);
								break;
							case ValueTypes.ReadFromExcelOrCsv:
								e.AddChildElement(node,VariableAttribs.FPAT.ToString(),this.FilePath );
								e.AddChildElement(node,VariableAttribs.EXOPT.ToString(),this.ExcelCsvOption .ToString());

								switch (this.ExcelCsvOption)
								{
									case ExcelCSVOptions.EntireRow :
										e.AddChildElement(node,VariableAttribs.ROW.ToString() ,this.RowName );
										break;
									case ExcelCSVOptions.EntireColumn :
										e.AddChildElement(node,VariableAttribs.COL.ToString() ,this.ColumnName);
										break;
									case ExcelCSVOptions.Range :
										e.AddChildElement(node,VariableAttribs.FRM.ToString() ,this.FromCell );
										e.AddChildElement(node,VariableAttribs.TO.ToString() ,this.ToCell  );
										break;
								}
								break;
							case ValueTypes.ReadFromDatabase:
								e.AddChildElement(node,VariableAttribs.CNSTR.ToString() ,this.ConnString );
								e.AddChildElement(node,VariableAttribs.SQRY.ToString() ,this.SqlQuery  );
								break;
						}
					}
					else if(this.Type == Types.Random)
					{
						// Random settings are saved only as attributes, with no inner content,
						// matching the attribute-only read in Load.
						e.AddAttribute(node,VariableAttribs.RTYP.ToString() ,this.RandomType .ToString());
						e.AddAttribute(node,VariableAttribs.RLEN.ToString() ,this.RandomStringLength  .ToString());
						e.AddAttribute(node,VariableAttribs.RFRM.ToString() ,this.RandomNoRangeFrom  .ToString());
						e.AddAttribute(node,VariableAttribs.RTO.ToString() ,this.RandomNoRangeTo  .ToString());		
					}
					else if((this.Type == Types.DataTable)  ||  (this.Type == Types.Array))
					{
						e.AddAttribute(node,VariableAttribs.MRAN.ToString() ,this.MakeRandom .ToString());
						e.AddAttribute(node,VariableAttribs.VTYP.ToString() ,this.ValueType .ToString());

						switch(this.ValueType)
						{
							case ValueTypes.Value:
                                // Direct cast to ArrayObject; the array is written by its own
                                // WriteToXml.
                                ArrayObject tObj = (ArrayObject)this.GetBaseObject();
								tObj.WriteToXml(e,node);
								break;
							case ValueTypes.FromFile:
								StringObject sObj =  new StringObject(this.FilePath);
								sObj.SaveToXml(e,node);
								break;
							case ValueTypes.ReadFromExcelOrCsv:
								e.AddChildElement(node,VariableAttribs.FPAT.ToString() ,this.FilePath );
								e.AddChildElement(node,VariableAttribs.EXOPT.ToString() ,this.ExcelCsvOption .ToString());

								switch (this.ExcelCsvOption)
								{
									case ExcelCSVOptions.EntireRow :
										e.AddChildElement(node,VariableAttribs.ROW.ToString() ,this.RowName );
										break;
									case ExcelCSVOptions.EntireColumn :
										e.AddChildElement(node,VariableAttribs.COL.ToString() ,this.ColumnName);
										break;
									case ExcelCSVOptions.Range :
										e.AddChildElement(node,VariableAttribs.FRM.ToString() ,this.FromCell );
										e.AddChildElement(node,VariableAttribs.TO.ToString() ,this.ToCell  );
										break;
								}
								break;
							case ValueTypes.ReadFromDatabase:
								e.AddChildElement(node,VariableAttribs.CNSTR.ToString() ,this.ConnString );
								e.AddChildElement(node,VariableAttribs.SQRY.ToString() ,this.SqlQuery  );
								break;
						}
					}
                    else if (this.Type == Types.ManualCorrelation)
                    {
                        // No REGEX attribute is written for manual correlation. Load restores
                        // ValueType from VTYP and the text from the inner content.
                        e.AddAttribute(node, VariableAttribs.VTYP.ToString(), this.ValueType.ToString());
                        StringObject tObj = new StringObject();
                        tObj.Value = this.Value;
                        tObj.SaveToXml(e, node); 
                    }
				}
				return string.Empty;
			}
			catch(Exception e1)
			{
				Common.Log("Message : " + e1.Message);  
				return e1.Message; 
			}
			finally
			{
				e.AppendNode(p,node);
			}
		}

        /// <summary>
        /// Creates a new Variable through the constructor for its Type and copies the source
        /// settings. Fresh backing objects come from Common.CreateBaseObject and receive the
        /// source's Value; whether the collection itself is duplicated depends on those classes.
        /// </summary>
        public Variable Clone()
        {
            if (this.Type == Types.Value)
            {
                IBaseObject sclone = this._value != null ? Common.CreateBaseObject(this._value.Type) : null;
                if (sclone != null)
                    sclone.Value = this._value.Value;
                // The backing value is turned into a string and passed to the constructor, which
                // builds the clone's own StringObject. sclone is not attached, and FilePath is
                // passed when there is no backing object.
                Variable clone = new Variable(this.ParentTask, this.Name, this.ValueType, sclone != null ? sclone.Value.ToString() : this.FilePath, this.RegularExpression);
                // Set again because the constructor fills FilePath only for value types other than
                // Value.
                clone.FilePath = this.FilePath;
                clone.ExcelCsvOption = this.ExcelCsvOption;
                clone.RowName = this.RowName;
                clone.ColumnName = this.ColumnName;
                clone.FromCell = this.FromCell;
                clone.ToCell = this.ToCell;
                clone.ConnString = this.ConnString;
                clone.SqlQuery = this.SqlQuery;
                return clone;
            }
            else if (this.Type == Types.List)
            {
                IBaseObject ioClone = this._value != null ? Common.CreateBaseObject(this._value.Type) : null;
                if (ioClone != null)
                    ioClone.Value = this._value.Value;
                // OneDimension makes the constructor set Type List. MakeRandom and ValueType are
                // passed through.
                Variable clone = new Variable(this.ParentTask, this.Name, this.MakeRandom, this.ValueType, ArrayOptions.OneDimension);
                clone.SetBaseObject(ioClone);
                clone.FilePath = this.FilePath;
                clone.ExcelCsvOption = this.ExcelCsvOption;
                clone.RowName = this.RowName;
                clone.ColumnName = this.ColumnName;
                clone.FromCell = this.FromCell;
                clone.ToCell = this.ToCell;
                clone.ConnString = this.ConnString;
                clone.SqlQuery = this.SqlQuery;
                return clone;
            }
            else if(this.Type == Types.DataTable || this.Type == Types.Array)
            {
                IBaseObject ioClone = this._value != null ? Common.CreateBaseObject(this._value.Type) : null;
                if (ioClone != null)
                    ioClone.Value = this._value.Value;
                // TwoDimention makes the constructor choose Array or DataTable from the current
                // product type, so the clone's Type is not copied from the source.
                Variable clone = new Variable(this.ParentTask, this.Name, this.MakeRandom, this.ValueType, ArrayOptions.TwoDimention);
                clone.SetBaseObject(ioClone);
                clone.FilePath = this.FilePath;
                clone.ExcelCsvOption = this.ExcelCsvOption;
                clone.RowName = this.RowName;
                clone.ColumnName = this.ColumnName;
                clone.FromCell = this.FromCell;
                clone.ToCell = this.ToCell;
                clone.ConnString = this.ConnString;
                clone.SqlQuery = this.SqlQuery;
                return clone;
            }
            else if (this.Type == Types.Random)
            {
                // Random clones copy only the generation settings, because random variables carry
                // no backing object or source fields.
                Variable clone = new Variable(this.ParentTask, this.Name, this.RandomType, this.RandomStringLength, this.RandomNoRangeFrom,this.RandomNoRangeTo );                
                return clone;
            }
            else if (this.Type == Types.ManualCorrelation)
            {
                // Value returns the stored text for manual correlation; an unset backing object
                // makes this read throw.
                Variable clone = new Variable(this.ParentTask, this.Name, (string)this.Value);
                // Needed because the constructor always sets RegularExpression, while a loaded
                // variable may carry another VTYP.
                clone.ValueType = this.ValueType;
                return clone;
            }
            // Reached only for a Types number outside the six named members.
            return null;
        }
        /// <summary>
        /// Delegates to the backing object. A random variable built by its constructor has none, so
        /// the call throws NullReferenceException.
        /// </summary>
        public string ConvertToString()
        {
            return _value.ConvertToString();            
        }
    }
}
