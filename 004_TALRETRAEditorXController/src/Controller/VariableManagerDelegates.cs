using System.Collections.Generic;

namespace TALRETRA.EditorX.Controller
{
    public delegate void VariableManagerUpdated();
    public delegate void VariableManagerWatchUpdated(Dictionary<string, bool> variables);
    public delegate void TViewerVariableManagerWatchUpdated(Dictionary<string, bool> variables);
    public delegate void VariableViewChange(int view);
    public delegate string VariableUpdate(string variableName);
}
