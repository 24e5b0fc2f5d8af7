/*
 * Holds the parameters of one command in a list and looks them up by position or by name.
 * Parameters come in two ways: AddFromDefinition builds one from an object definition, filling in
 * a typed default value, and Load reads PAR nodes from task XML and hands each value to the
 * command. SaveParameters writes the list back as a PARS node. Name lookups differ: the string
 * indexer and AddFromDefinition ignore case, while GetValue matches case exactly.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Automation.Core.Shared;

namespace Automation.Core.TaskModel.CommandModel.ParameterModel
{
    public class ParameterCollection : ICollection<IParameter>
    {
        List<IParameter> parameters;
        /// <summary>
        /// The command these parameters belong to; new parameters from AddFromDefinition and Clone
        /// take it as their owner.
        /// </summary>
        ICommand parentCommand;

        public ICommand ParentCommand
        {
            get { return parentCommand; }
            set { parentCommand = value; }
        }

        public List<IParameter> Parameters
        {
            get { return parameters; }
            set { parameters = value; }
        }

        public IParameter this[int index]
        {
            get
            {
                // Only the upper bound is checked here, with a logged plain Exception; a negative
                // index falls through to the list, which throws ArgumentOutOfRangeException. The
                // setter has no such check.
                if (index >= parameters.Count)
                {
                    Common.Log("Count of parameters is greater then count of list, collection index out of range");
                    throw new Exception("Count of parameters is greater then count of list, collection index out of range");
                }
                return parameters[index];
            }

            set { parameters[index] = value; }
        }

        /// <summary>
        /// Starts with an empty list, so Count is zero and lookups return null until something is
        /// added.
        /// </summary>
        public ParameterCollection(ICommand command)
        {
            parameters = new List<IParameter>();
            ParentCommand = command;
        }
        #region ICollection<IParameter> Members

        public void Add(IParameter item)
        {
            parameters.Add(item);
        }

        public void Clear()
        {
            parameters.Clear();
        }

        public bool Contains(IParameter item)
        {
            return parameters.Contains(item);
        }

        /// <summary>
        /// Compares lower-cased names, so "Delay" and "DELAY" match. The getter returns the first
        /// match or null. The setter replaces only the first match and adds nothing when no name
        /// matches.
        /// </summary>
        public IParameter this[string name]
        {
            get
            {
                foreach (IParameter parameter in parameters)
                {
                    if (parameter.Name.ToLower().Equals(name.ToLower()))
                        return parameter;
                }
                return null;
            }

            set
            {
                for (int i = 0; i < parameters.Count; i++)
                {
                    if (parameters[i].Name.ToLower().Equals(name.ToLower()))
                    {
                        parameters[i] = value;
                        break;
                    }
                }
            }
        }

        public void CopyTo(IParameter[] array, int arrayIndex)
        {
            parameters.CopyTo(array, arrayIndex);
        }

        public int Count
        {
            get
            {
                return parameters.Count;
            }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public bool Remove(IParameter item)
        {
            return parameters.Remove(item);
        }

        #endregion

        /// <summary>
        /// Unlike the string indexer, this match is case-sensitive. It returns the underlying
        /// BaseValue's Value, or null when the list is null or no name matches.
        /// </summary>
        public object GetValue(string name)
        {
            if (parameters != null)
            {
                for (int i = 0; i < parameters.Count; i++)
                {
                    if (parameters[i].Name.Equals(name))
                    {
                        return parameters[i].BaseValue.Value;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Adds a parameter only when none of the same name exists, compared by upper-cased names.
        /// A definition whose name is already present is skipped, which keeps names unique across
        /// repeated calls.
        /// </summary>
        internal void AddFromDefinition(ObjectModel.BaseObject definition)
        {
            bool isNeedToAdd = false;

            for (int i = 0; i < parameters.Count; i++)
            {
                if (parameters[i].Name.ToUpper().Equals(definition.Name.ToUpper()))
                {
                    isNeedToAdd = true;
                    break;
                }
            }

            if (!isNeedToAdd)
            {
                Parameter parameter = new Parameter(ParentCommand);
                parameter.ExpertWord = definition.ExpandWord;
                parameter.Caption = definition.Caption;
                parameter.Visible = definition.ExpandVisible;
                parameter.Name = definition.Name;
                parameter.Optional = definition.Optional;
                parameter.F2Support = definition.F2Support;
                parameter.Type = definition.Type;
                parameter.Extension = definition.Extension;
                // The base object is created from the definition's type, and its Type then decides
                // how the default text below is parsed.
                parameter.BaseValue = Common.CreateBaseObject(definition.Type);
                parameter.Memo = definition.Memo;
                parameter.DefaultValue = definition.DefaultValue;

                if (definition.DefaultValue != null && !string.IsNullOrEmpty(definition.DefaultValue))
                {
                    if (parameter.BaseValue.Type == Enums.BaseObjectsTypes.Integer ||
                        parameter.BaseValue.Type == Enums.BaseObjectsTypes.Float ||
                        parameter.BaseValue.Type == Enums.BaseObjectsTypes.Numeric ||
                        parameter.BaseValue.Type == Enums.BaseObjectsTypes.Double)
                    {
                        // Integer defaults go through Int32.Parse, so "5" becomes the boxed int 5.
                        // Float, Numeric and Double go through Double.Parse, so "2.5" becomes 2.5.
                        // Text such as "2.5" for an Integer makes Int32.Parse throw, and the
                        // parameter is then not added.
                        parameter.Value = parameter.BaseValue.Type == Enums.BaseObjectsTypes.Integer ? (object)System.Int32.Parse(definition.DefaultValue) : System.Double.Parse(definition.DefaultValue);
                    }
                    else
                    {
                        parameter.Value = definition.DefaultValue;
                    }
                }
                parameters.Add(parameter);
            }
        }

        /// <summary>
        /// Returns "" on success or the exception message on failure. A null node or command does
        /// nothing and still returns "". Parameters added before an exception stay in the command.
        /// </summary>
        public string Load(ICommand command, XmlNode parametersNode)
        {
            try
            {
                if (parametersNode != null && command != null)
                {
                    foreach (XmlNode parameterNode in parametersNode)
                    {
                        if (parameterNode != null)
                        {
                            // Only child nodes named PAR are read; other children are skipped.
                            if (parameterNode.Name.Equals(Enums.TaskNodes.PAR.ToString()))
                            {
                                string name = XmlConfig.XmlConfigReader.GetStringAttribute(parameterNode, "NAM", "");
                                string encode = XmlConfig.XmlConfigReader.GetStringAttribute(parameterNode, "ENCODE", "false");

                                string filteredValue = "";
                                // ENCODE must be exactly "true" to pass InnerXml, which keeps
                                // child markup. Any other value passes InnerText.
                                if (encode.Equals("true"))
                                {
                                    filteredValue = command.SetParameter(name, parameterNode.InnerXml);
                                }
                                else
                                {
                                    filteredValue = command.SetParameter(name, parameterNode.InnerText);
                                }

                                // A hidden parameter is added to the command's own Parameters only
                                // when SetParameter returns a non-empty string. Its type comes
                                // from the TYP attribute and defaults to "String". Enum.Parse is
                                // case-sensitive, so an unknown TYP throws and ends the load.
                                if (!string.IsNullOrEmpty(filteredValue))
                                {
                                    IParameter parameter = new Parameter(command);
                                    parameter.ExpertWord = "";
                                    parameter.Visible = false;
                                    parameter.Name = name;

                                    Enums.BaseObjectsTypes baseObjType = (Enums.BaseObjectsTypes)Enum.Parse(typeof(Enums.BaseObjectsTypes),
                                    XmlConfig.XmlConfigReader.GetStringAttribute(parameterNode, "TYP", "String"));

                                    parameter.BaseValue = Common.CreateBaseObject(baseObjType);

                                    command.Parameters.Add(parameter);
                                }
                            }
                        }
                    }
                }

                return "";
            }
            catch (Exception e)
            {
                Common.Log("ParameterCollection couldn't load. " + e.Message);
                return e.Message;
            }
        }

        /// <summary>
        /// Returns "" or the error message. The loop casts each item to Parameter, so an IParameter
        /// of another class throws and is reported here.
        /// </summary>
        internal string SaveParameters(TaskFileStorage.TaskFileStore store, XmlNode parentNode)
        {
            XmlNode paramsNode = store.CreateElement(Enums.TaskNodes.PARS.ToString());

            try
            {
                foreach (Parameter kv in parameters) //Go for each parameter in current command
                {
                    kv.WriteXml(store, paramsNode);
                }

                return "";
            }
            catch (Exception ex)
            {
                Common.Log("Parameters can not save. " + ex.Message);
                return ex.Message;
            }
            finally
            {
                // Runs in finally, so the PARS node is attached to parentNode even when a write
                // fails, holding only the parameters written before the failure.
                store.AppendNode(parentNode, paramsNode);
            }
        }

        #region IEnumerable<IParameter> Members

        /// <summary>
        /// Returns null rather than an empty enumerator when the list has been set to null through
        /// Parameters.
        /// </summary>
        public IEnumerator<IParameter> GetEnumerator()
        {
            if (parameters != null)
            {
                return parameters.GetEnumerator();
            }
            return null;
        }

        #endregion

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            if (parameters != null)
            {
                return parameters.GetEnumerator();
            }
            return null;
        }

        /// <summary>
        /// Each parameter is cloned through its own Clone, and the copy keeps the same
        /// ParentCommand. It returns null when the list is null.
        /// </summary>
        public ParameterCollection Clone()
        {
            if (parameters == null)
            { return null; }

            ParameterCollection newparams = new ParameterCollection(ParentCommand);
            foreach (IParameter param in parameters)
            {
                newparams.Add(param.Clone());
            }
            return newparams;
        }
        #endregion
    }
}
