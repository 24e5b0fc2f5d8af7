using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Automation.Core.Shared;
using static Automation.Core.Shared.Enums;
using Automation.Core.TaskModel;
using TaskFileStorage;
using XmlConfig;

namespace Automation.Core.TaskModel.VariableModel
{
    /// <summary>
    /// This class is a collection of variable which can be defined in a task.
    /// </summary>
    public class VariableCollection :
        ICollection<IVariable>
    {
        private List<IVariable> m_variables;

        private ITask m_parentTask;

        ///<summary>
        ///Instance of the task to which variable are added
        ///</summary>
        public ITask ParentTask
        {
            get { return m_parentTask; }
            set { m_parentTask = value; }
        }

        ///<summary>
        ///Creates an instance of the class 
        ///</summary>
        public VariableCollection(ITask task)
        {
            m_variables = new List<IVariable>();
            ParentTask = task;
        }

        ///<summary>
        ///Returns variable which has provided name.
        ///</summary>
        ///<param name="name">Variable name to retrieve</param>
        public IVariable this[string name]
        {
            get
            {
                foreach (var v in m_variables)
                {
                    if (v.Name.ToLower().Equals(name.ToLower()))
                        return v;
                }

                return null;
            }
        }

        ///<summary>
        ///Adds a pre-defined variable to the task
        ///</summary>
        public void Add(IVariable item)
        {
            var matcher = new VariableNameMatcher();
            matcher.item = item;

            //Check if the variable with same name does not exist already in a variable group
            //than throw an ourception
            var is_variable_exists = m_variables.Exists(matcher.MatchesName);

            if (SystemVariables.Manager.Categories == null)
                SystemVariables.Manager.LoadCategories();

            //Following loop will check if the variable already exist in the system variables.
            foreach (SystemVariables.Category cat in SystemVariables.Manager.Categories)
                foreach (SystemVariables.SystemVariable v in cat.Variables)
                    if (v.Name.ToLower().Equals(matcher.item.Name.ToLower()))
                        throw new Exception("Variable already exists.");

            //Do not add variable if it already exists
            //in the variable collection.
            if (is_variable_exists)
                throw new Exception("Variable with same name already exists in the task.");

            m_variables.Add(matcher.item);
        }

        ///<summary>
        ///Removes all the variable in the group
        ///</summary>
        public void Clear()
        {
            m_variables.Clear();
        }

        ///<summary>
        ///Returns true if the variable exists in the variable group
        ///</summary>
        ///<param name="item">Variable which is to be search in the variable group</param>
        public bool Contains(IVariable item)
        {
            return m_variables.Contains(item);
        }

        ///<summary>
        ///Copies this variable group in to the array given
        ///</summary>
        ///<param name="array">Array where the variable group should be copied</param>
        ///<param name="arrayIndex">Index from where the array should be filled</param>
        public void CopyTo(IVariable[] array, int arrayIndex)
        {
            m_variables.CopyTo(array, arrayIndex);
        }

        ///<summary>
        ///Returns total number of variables in the group
        ///</summary>
        public int Count
        {
            get { return m_variables.Count; }
        }

        ///<summary>
        ///Returns true if the variable group is read-only 
        ///</summary>
        public bool IsReadOnly
        {
            get { return false; }
        }

        ///<summary>
        ///Removes given variable from the variable group.
        ///</summary>
        ///<param name="item">Variable which is to be removed</param>
        public bool Remove(IVariable item)
        {
            return m_variables.Remove(item);
        }

        ///<summary>
        ///Writes this variable group in to XML format.
        ///</summary>
        ///<param name="doc">Parent document</param>
        ///<param name="taskNode">Parent node</param>
        internal string SaveVariables(TaskFileStore doc, XmlNode taskNode)
        {
            var varGroup = doc.CreateElement(TaskNodes.VARS.ToString());
            try
            {
                foreach (Variable v in this.m_variables)
                    v.SaveToXml(doc, varGroup);

                XmlConfigReader.EncryptNodeContent(varGroup);
            }
            catch (Exception ex)
            {
                Common.Log("Error while serializing variables - " + ex.Message);
                return ex.Message;
            }
            finally
            {
                doc.AppendNode(taskNode, varGroup);
            }

            return "";
        }

        public IEnumerator<IVariable> GetEnumerator()
        {
                return m_variables.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            if (m_variables != null)
                return m_variables.GetEnumerator();
            return null;
        }

        private sealed class VariableNameMatcher
        {
            public IVariable item;

            public bool MatchesName(IVariable checkVariable)
            {
                return checkVariable.Name.ToLower().Equals(item.Name.ToLower());
            }
        }
    }
}
