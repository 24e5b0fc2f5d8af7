/*
 * Describes one command parameter: its names, caption, flags and a typed IBaseObject that holds
 * the actual value. It turns that value into the text, validation messages and XML that callers
 * use. Value reads and writes pass through the attached base object, so a parameter without
 * BaseValue reports null and ignores writes. InputText builds the ExpertWord=value form and uses
 * GetEnumValues, which needs ParentCommand and its API, to map enum keys to their mapped text.
 * TryValue and Validate check text against Type and variable rules, and WriteXml emits a PAR
 * element through TaskFileStore by casting BaseValue to the concrete class its Type implies.
 */
using System;
using System.Collections.Generic;
using Automation.Core.Shared;
using static Automation.Core.Shared.Enums;
using Automation.Core.BaseObjects;
using System.ComponentModel;
using TaskFileStorage;

#region Automation.Core.TaskModel.CommandModel.ParameterModel.Parameter

namespace Automation.Core.TaskModel.CommandModel.ParameterModel
{
    /// <summary>
    /// This is the provider that LicenseManager.Validate checks in the static constructor; if
    /// validation fails the type cannot be initialized and no Parameter can be created.
    /// </summary>
    [LicenseProvider(typeof(CommandLicenseProvider.LicenseKeyProvider))]
    public class Parameter : IParameter
    {
        #region Private Parameters
        /// <summary>
        /// Verbatim string holding a backslash followed by the letter n, not a newline character;
        /// InputText puts these two characters in place of each "Ç".
        /// </summary>
        private const string EnterCharacterText = @"\n";
        private int _id;
        private string _name;
        private string _expert_word;
        private string _caption;
        private string _extension;
        /// <summary>
        /// Holds the typed value; Value, InputText, ToString and WriteXml all go through it, and
        /// its own Type, not _Type, picks the branch in WriteXml.
        /// </summary>
        private BaseObjects.IBaseObject _base_value;
        /// <summary>
        /// All flags start false; Optional adds brackets in InputText and lets empty values pass
        /// TryValue, F2Support admits variable references in TryValue, and Memo switches InputText
        /// to Common.ConvertToExpertCompatibleText.
        /// </summary>
        private bool _visible = false;
        private bool _optional = false;
        private bool _F2Support = false;
        private bool _memo = false;
        private object _default_value;
        /// <summary>
        /// Declared parameter type used by TryValue and by the enum lookup in InputText; it is set
        /// independently of the base object's Type, so the two can differ.
        /// </summary>
        private BaseObjectsTypes _Type;
        /// <summary>
        /// GetEnumValues and the variable checks in TryValue read this reference, so both need it
        /// set.
        /// </summary>
        private ICommand _parent_command;
        #endregion

        #region Public Parameters
        public string AAEnterCharacter
        {
            get { return EnterCharacterText; }
        }
        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        public string ExpertWord
        {
            get { return _expert_word; }
            set { _expert_word = value; }
        }
        public string Caption
        {
            get { return _caption; }
            set { _caption = value; }
        }
        /// <summary>
        /// Pass-through to the base object: reads give null when none is attached, and writes
        /// without a base object are dropped; the base object's setter decides the conversion, e.g.
        /// BooleanObject stores "true" as true.
        /// </summary>
        public object Value
        {
            get
            {
                if (_base_value != null)
                    return _base_value.Value;
                else
                    return null;
            }
            set
            {
                if (_base_value != null)
                    _base_value.Value = value;
            }
        }
        public BaseObjects.IBaseObject BaseValue
        {
            get { return _base_value; }
            set { _base_value = value; }
        }
        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; }
        }
        public bool Optional
        {
            get { return _optional; }
            set { _optional = value; }
        }
        public bool F2Support
        {
            get { return _F2Support; }
            set { _F2Support = value; }
        }
        public BaseObjectsTypes Type
        {
            get { return _Type; }
            set { _Type = value; }
        }
        /// <summary>
        /// Example: Optional, ExpertWord "X", Value "a\r\nb", Memo false and a Type other than
        /// String or Integer give "[X=a  b]"; a required Boolean true gives "X=TRUE"; a null Value
        /// gives "X=" or "[X=]".
        /// </summary>
        public string InputText
        {
            get
            {
                string inputText = "";
                if (Optional)
                    inputText = "[" + ExpertWord + "=";
                else
                    inputText = ExpertWord + "=";
                // Value is non-null only when a base object is attached, so BaseValue is non-null
                // inside this block.
                if (Value != null)
                {
                    // The Boolean test reads the base object's type, while the enum mapping
                    // further down reads this parameter's own Type.
                    if (BaseValue.Type == BaseObjectsTypes.Boolean)
                    {
                        if (Convert.ToBoolean(Value))
                            inputText += "TRUE";
                        else
                            inputText += "FALSE";
                    }
                    else
                    {
                        string value = "";
                        // An empty value appends nothing, leaving just "X=".
                        if (!string.IsNullOrEmpty(Value.ToString()))
                        {
                            // Memo text goes through Common's conversion; otherwise CR and LF each
                            // become one space, so "\r\n" turns into two spaces.
                            if (Memo)
                                value = Common.ConvertToExpertCompatibleText(Convert.ToString(Value));
                            else
                            {
                                value = Value.ToString().Replace('\r', ' ');
                                value = value.Replace('\n', ' ');
                            }
                            value = value.Replace("Ç", AAEnterCharacter);
                            // For String and Integer parameters the original Value text, not the
                            // converted one, is compared case-insensitively with each enum key,
                            // and a match replaces everything computed above; e.g. key "yes"
                            // mapped to "1" and Value "YES" give "1".
                            if (Type == BaseObjectsTypes.String || Type == BaseObjectsTypes.Integer)
                            {
                                Dictionary<string, string> paramValues = GetEnumValues(true);
                                if (paramValues != null)
                                {
                                    foreach (string key in paramValues.Keys)
                                    {
                                        if (key.ToLower().Equals(Value.ToString().ToLower()))
                                        {
                                            value = paramValues[key];
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        inputText += value;
                    }
                }
                // Closes the bracket opened above for optional parameters.
                if (Optional)
                    inputText += "]";
                return inputText;
            }
        }
        /// <summary>
        /// Within this class the default is only set by the constructor and copied by Clone.
        /// </summary>
        public object DefaultValue
        {
            get { return _default_value; }
            set { _default_value = value; }
        }
        /// <summary>
        /// Reference to Command Object
        /// </summary>
        public ICommand ParentCommand
        {
            get { return _parent_command; }
            set { _parent_command = value; }
        }
        public string Extension
        {
            get { return _extension; }
            set { _extension = value; }
        }
        public bool Memo
        {
            get { return _memo; }
            set { _memo = value; }
        }
        #endregion
        #region Constructors
        /// <summary>
        /// Runs once before first use; LicenseManager.Validate throws a LicenseException when no
        /// valid license is granted, which surfaces as a TypeInitializationException and blocks
        /// every constructor.
        /// </summary>
        static Parameter()
        {
            LicenseManager.Validate(typeof(Parameter));
        }

        /// <summary>
        /// Parameter default constructor.
        /// </summary>
        public Parameter(ICommand command)
        {
            Name = "";
            ExpertWord = "MyWord";
            // No base object exists yet, so this assignment has no effect and Value stays null
            // until BaseValue is set.
            Value = "";
            ParentCommand = command;
        }

        /// <summary>
        /// Parameter constructor.
        /// </summary>
        public Parameter(string name, string expertword, BaseObjects.IBaseObject value, ICommand command)
        {
            Name = name;
            ExpertWord = expertword;
            // The base object is stored by reference, so later changes made to it show through
            // Value and InputText.
            BaseValue = value;
            ParentCommand = command;
        }

        /// <summary>
        /// Parameter constructor.
        /// </summary>
        public Parameter(string name, string expertword, BaseObjects.IBaseObject value, bool visible, ICommand command)
        {
            Name = name;
            ExpertWord = expertword;
            BaseValue = value;
            Visible = visible;
            ParentCommand = command;
        }

        /// <summary>
        /// Parameter constructor.
        /// </summary>
        public Parameter(int id, string name, string expertWord, BaseObjects.IBaseObject value, bool visible,
            bool optional, object defaultValue, ICommand command)
        {
            ID = id;
            Name = name;
            ExpertWord = expertWord;
            BaseValue = value;
            Visible = visible;
            Optional = optional;
            DefaultValue = defaultValue;
            ParentCommand = command;
        }
        #endregion
        #region Methods

        /// <summary>
        /// Creates a PAR element with NAM (Name) and TYP (base object type) attributes, then has
        /// the concrete base object write its content into it; List and Array also get classType
        /// and ENCODE attributes. Returns an empty string on success, or the logged exception
        /// message when BaseValue is null or not the class its Type implies.
        /// </summary>
        internal string WriteXml(TaskFileStore engine, System.Xml.XmlNode parentNode)
        {
            System.Xml.XmlNode node = engine.CreateElement(TaskNodes.PAR.ToString());
            try
            {
                engine.AddAttribute(node, "NAM", Name);
                engine.AddAttribute(node, "TYP", BaseValue.Type.ToString());
                // Each case casts BaseValue to one concrete class; any type without a case, such
                // as Date or Variable, is written as a StringObject, and the cast throws
                // InvalidCastException if BaseValue is another class.
                switch (_base_value.Type)
                {
                    case Automation.Core.Shared.Enums.BaseObjectsTypes.List:
                        engine.AddAttribute(node, "classType", "eLiPVAB");
                        engine.AddAttribute(node, "ENCODE", "true");
                        ejKGYE9oldRMBCNEOt.StringListObject list = (ejKGYE9oldRMBCNEOt.StringListObject)this.BaseValue;
                        list.WriteXml(engine, node);
                        break;
                    case Automation.Core.Shared.Enums.BaseObjectsTypes.Array:
                        engine.AddAttribute(node, "classType", "Array.ekVMyUI");
                        engine.AddAttribute(node, "ENCODE", "true");
                        Automation.Core.Arrays.ArrayObject array = (Automation.Core.Arrays.ArrayObject)this.BaseValue;
                        array.WriteToXml(engine, node);
                        break;
                    case Automation.Core.Shared.Enums.BaseObjectsTypes.Boolean:
                        BooleanObjects.BooleanObject booleanInstance = (BooleanObjects.BooleanObject)this.BaseValue;
                        booleanInstance.SaveToXml(engine, node);
                        break;
                    case Automation.Core.Shared.Enums.BaseObjectsTypes.Double:
                        DoubleValues.DoubleObject doubleInstance = (DoubleValues.DoubleObject)this.BaseValue;
                        doubleInstance.SaveToXml(engine, node);
                        break;
                    case Automation.Core.Shared.Enums.BaseObjectsTypes.Float:
                        FloatValues.FloatObject floatInstance = (FloatValues.FloatObject)this.BaseValue;
                        floatInstance.SaveToXml(engine, node);
                        break;
                    case Automation.Core.Shared.Enums.BaseObjectsTypes.Image:
                        ImageValues.ImageObject image = (ImageValues.ImageObject)this.BaseValue;
                        image.SaveToXml(engine, node);
                        break;
                    case Automation.Core.Shared.Enums.BaseObjectsTypes.Integer:
                        IntegerValues.IntegerObject integer = (IntegerValues.IntegerObject)this.BaseValue;
                        integer.SaveToXml(engine, node);
                        break;
                    case Automation.Core.Shared.Enums.BaseObjectsTypes.Point:
                        PointValues.PointObject point = (PointValues.PointObject)this.BaseValue;
                        point.SaveToXml(engine, node);
                        break;
                    case Automation.Core.Shared.Enums.BaseObjectsTypes.Rectangle:
                        RectangleValues.RectangleObject rectangle = (RectangleValues.RectangleObject)this.BaseValue;
                        rectangle.SaveToXml(engine, node);
                        break;
                    case Automation.Core.Shared.Enums.BaseObjectsTypes.BinaryData:
                        Automation.Core.BaseObjects.AABinaryData binaryData = (Automation.Core.BaseObjects.AABinaryData)this.BaseValue;
                        binaryData.WriteTo(engine, node);
                        break;
                    default:
                        StringValues.StringObject strValue = (StringValues.StringObject)this.BaseValue;
                        strValue.SaveToXml(engine, node);
                        break;
                }
                return "";
            }
            catch (Exception ex)
            {
                Automation.Core.Shared.Common.Log("Serialization Error Parameter: " + ex.Message);
                return ex.Message;
            }
            finally
            {
                // Runs even after an exception, so the parent always receives the PAR node,
                // possibly with only some of its attributes and content.
                engine.AppendNode(parentNode, node);
            }
        }

        public override string ToString()
        {
            // Empty string rather than null when no base object is attached.
            return BaseValue != null ? BaseValue.ToString() : string.Empty;
        }

        /// <summary>
        /// Checks a candidate value, not necessarily the current one, and returns an empty string
        /// when it is acceptable, otherwise a resource message formatted with Caption.
        /// </summary>
        public string TryValue(object value)
        {
            // Null or empty text ends the check here: accepted for optional parameters, rejected
            // with NotOptionalParameter for required ones.
            if ((Optional && value == null) || (Optional && Convert.ToString(value) == string.Empty))
                return string.Empty;
            else if ((!Optional && value == null) || (!Optional && value.ToString().Length == 0))
                return string.Format(Properties.Resources.NotOptionalParameter, Caption);
            // Variable references are checked before the type rules: for a non-String parameter
            // whose text isVariable recognises, isValidVariable decides when F2Support is on or
            // Type is Variable, otherwise NotSupportVariable is returned; String parameters skip
            // this and accept such text as plain text.
            if (Type != BaseObjectsTypes.String && value.ToString().isVariable(ParentCommand) && (F2Support || Type == BaseObjectsTypes.Variable))
            {
                string variableEx = value.ToString().isValidVariable(Caption, ParentCommand);
                return variableEx;
            }
            else if (Type != BaseObjectsTypes.String && value.ToString().isVariable(ParentCommand) && !F2Support)
                return string.Format(Properties.Resources.NotSupportVariable, Caption);
            if (value != null)
            {
                // Types in the first group accept any text; Date, the number types and Boolean are
                // checked by string extension methods, Variable delegates to isValidVariable, List
                // tests the object itself, and any other type fails with InvalidValue.
                switch (Type)
                {
                    case BaseObjectsTypes.String:
                    case BaseObjectsTypes.Image:
                    case BaseObjectsTypes.Array:
                    case BaseObjectsTypes.Table:
                    case BaseObjectsTypes.Window:
                    case BaseObjectsTypes.Service:
                    case BaseObjectsTypes.File:
                    case BaseObjectsTypes.Folder:
                    case BaseObjectsTypes.ConnectionString:
                    case BaseObjectsTypes.Printer:
                    case BaseObjectsTypes.RegistryKey:
                    case BaseObjectsTypes.InternetConnection:
                        break;
                    case BaseObjectsTypes.Date:
                        if (!value.ToString().isDate())
                            return string.Format(Properties.Resources.InvalidValue, Caption);
                        break;
                    case BaseObjectsTypes.Integer:
                        if (!value.ToString().isInteger())
                            return string.Format(Properties.Resources.InvalidValue, Caption);
                        break;
                    case BaseObjectsTypes.Float:
                        if (!value.ToString().isFloat())
                            return string.Format(Properties.Resources.InvalidValue, Caption);
                        break;
                    case BaseObjectsTypes.Double:
                        if (!value.ToString().isDouble())
                            return string.Format(Properties.Resources.InvalidValue, Caption);
                        break;
                    case BaseObjectsTypes.Numeric:
                        if (!value.ToString().isNumeric())
                            return string.Format(Properties.Resources.InvalidValue, Caption);
                        break;
                    case BaseObjectsTypes.Boolean:
                        if (!value.ToString().isBoolean())
                            return string.Format(Properties.Resources.InvalidValue, Caption);
                        break;
                    case BaseObjectsTypes.Variable:
                        return value.ToString().isValidVariable(Caption, ParentCommand);
                    case BaseObjectsTypes.List:
                        if (!value.isList())
                            return string.Format(Properties.Resources.InvalidValue, Caption);
                        break;
                    default:
                        return string.Format(Properties.Resources.InvalidValue, Caption);
                }
            }
            return "";
        }

        /// <summary>
        /// Runs TryValue on the current Value, so a parameter with no base object counts as null:
        /// accepted when Optional, NotOptionalParameter otherwise.
        /// </summary>
        public string Validate()
        {
            return TryValue(Value);
        }

        /// <summary>
        /// The copy keeps the same ParentCommand reference but gets its own base object from
        /// Common.CreateBaseObject for the same type, seeded with the current value; a null
        /// BaseValue stays null in the copy.
        /// </summary>
        public Parameter Clone()
        {
            Parameter parameter;
            BaseObjects.IBaseObject value;
            // The constructor's Name and ExpertWord defaults are overwritten by the field copies
            // below.
            parameter = new Parameter(ParentCommand);
            parameter._id = this._id;
            parameter._name = this._name;
            parameter._caption = this._caption;
            parameter._expert_word = this._expert_word;
            parameter._extension = this._extension;
            parameter._Type = this._Type;
            if (this.BaseValue != null)
            {
                value = Common.CreateBaseObject(this.BaseValue.Type);
                value.Value = this.BaseValue.Value;
                parameter.BaseValue = value;
            }
            parameter._visible = this._visible;
            parameter._optional = this._optional;
            parameter._default_value = this._default_value;
            parameter._F2Support = this._F2Support;
            parameter._memo = this._memo;
            return parameter;
        }

        /// <summary>
        /// Requires ParentCommand; when its API is null or empty, ParentCommand must be a Command
        /// so GetAPI can supply it, otherwise the cast throws InvalidCastException. The lookup uses
        /// the parent's Group and Name, this parameter's Name and the API, and InputText treats a
        /// null result as no mapping.
        /// </summary>
        public Dictionary<string, string> GetEnumValues(bool isAstrictRequired = true)
        {
            string strApi = this.ParentCommand.API;
            if (string.IsNullOrEmpty(strApi))
            {
                Command command = (Command)this.ParentCommand;
                strApi = command.GetAPI();
            }
            return Common.MyXmlMap.GetParameterEnums(ParentCommand.Group, ParentCommand.Name, Name, strApi, isAstrictRequired);
        }
        #endregion
    }
}
#endregion
