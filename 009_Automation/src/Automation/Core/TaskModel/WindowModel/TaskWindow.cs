/*
 * Holds one recorded window: its identity (handle, title, class, application path, child flag)
 * plus four numbered collections of locations, sizes, show states and resolutions. CreateIndicator
 * and the Add methods append observed values and return an Indicator holding their keys.
 * ToWindowStructure turns such an Indicator back into one concrete window description.
 * FindMatchingIndicator builds an Indicator from a live window by looking up each of its values.
 * Load and SaveToNode move the same data to and from XML, and each collection becomes a list of
 * child elements.
 */
using Automation.Core.Shared;
using static Automation.Core.Shared.Enums;
using System;
using System.Collections.Generic;
using System.Xml;
using System.Drawing;
using XmlConfig;
using TaskFileStorage;

namespace Automation.Core.TaskModel.WindowModel
{
    /// <summary>
    /// Indicators point into the four collections by key, so ToWindowStructure can resolve an
    /// Indicator only while all of its keys remain present here.
    /// </summary>
    public class TaskWindow
    {
        /// <summary>
        /// Starts as a freshly constructed Indicator; SaveToNode writes it out only when its string
        /// form differs from "-1:-1:-1".
        /// </summary>
        private Indicator parentIndicator;
        private int id;
        private IntPtr hwnd;
        private string title;
        private string windowClass;
        /// <summary>
        /// Keys assigned by Load and the Add methods start at 1, and FindMatchingIndicator uses 0
        /// to mean that no stored value matched.
        /// </summary>
        private Dictionary<int, Point> locations;
        private Dictionary<int, Size> windowSizes;
        private Dictionary<int, Size> resolutions;
        private Dictionary<int,WindowStates> windowStates;
        private string applictionPath;
        private bool isChildWindow;

        public TaskWindow()
        {
            // The four collections start empty, so the first Add on each returns key 1.
            this.parentIndicator = new Indicator();
            this.id = 0;
            this.hwnd = IntPtr.Zero;
            this.title = "";
            this.windowClass="";
            this.locations = new Dictionary<int,Point>();
            this.windowSizes = new Dictionary<int,Size>();
            this.resolutions = new Dictionary<int,Size>();
            this.windowStates = new Dictionary<int,WindowStates>();
            this.applictionPath = "";
        }

        /// <summary>
        /// Fills the identity fields from winInfo, takes p as the window ID and appends one new
        /// entry to each of the four collections. It returns an Indicator naming the new keys.
        /// Entries are appended even when an equal value is already stored, so repeated calls keep
        /// growing the collections.
        /// </summary>
        internal  Indicator CreateIndicator(WindowStructure winInfo,int p,Indicator indicator)
        {
            Indicator retVal=new Indicator();
            this.id = p;
            // A null indicator keeps the current parent, which for a new instance is the default
            // Indicator from the constructor.
            this.ParentIndicator = indicator != null ? indicator : this.parentIndicator;
            this.hwnd=winInfo.Handle;
            this.title=winInfo.Title;
            this.windowClass=winInfo.WindowClass;
            retVal.Id=p;

            retVal.LocationId = this.AddLocation(winInfo.Location);
            retVal.SizeId = this.AddWindowSize(winInfo.WindowSize);
            retVal.StateId = this.AddWindowState(winInfo.WindowState);
            // The resolution is taken from Common.FixedResolution, not from winInfo.
            retVal.ResolutionId = this.AddResolution(Common.FixedResolution);
            this.applictionPath = winInfo.ApplicationPath;
            this.IsChildWindow = winInfo.IsChildWindow;
            return retVal;
        }
        public int ID
        {
            get {
                return id;
            }
            set {
                id = value;
            }
        }
        public IntPtr Handle
        {
            get {
                return hwnd;
            }
            set {
                hwnd = value;
            }
        }
        public string Title
        {
            get {
                return title;
            }
            set {
                title = value;
            }
        }
        public string WindowClass
        {
            get {
                return windowClass;
            }
            set {
                windowClass = value;
            }
        }
        public Dictionary<int, Point> Locations
        {
            get {
                return locations;
            }
            set {
                locations = value;
            }
        }

        public Dictionary<int, Size> WindowSizes
        {
            get {
                return windowSizes;
            }
            set {
                windowSizes = value;
            }
        }
        public Dictionary<int, Size> Resolutions
        {
            get {
                return resolutions;
            }
            set {
                resolutions = value;
            }
        }
        public Dictionary<int, WindowStates> WindowStates
        {
            get {
                return windowStates;
            }
            set {
                windowStates = value;
            }
        }
        public string ApplicationPath
        {
            get
            {
                return applictionPath;
            }
            set
            {
                applictionPath = value;
            }
        }
        public Indicator ParentIndicator {
            get {
                return parentIndicator;
            }
            set {
                parentIndicator = value;
            }
        }
        public bool IsChildWindow
        {
            get
            {
                return isChildWindow;
            }
            set
            {
                isChildWindow = value;
            }
        }
        /// <summary>
        /// Replaces this window's contents from a node and returns an empty string on success or
        /// the exception message on failure. On an exception, fields and collections read before
        /// the failure keep their new values.
        /// </summary>
        public string Load(XmlNode node)
        {
            string errMsg;
            try
            {
                if (node != null)
                {
                    this.ID = XmlConfigReader.GetIntAttribute(node, WindowAttribs.ID.ToString(), 0);
                    this.Handle = (IntPtr)XmlConfigReader.GetChildInt(node, WindowAttribs.HDL.ToString(), 0);
                    this.Title = XmlConfigReader.GetChildString(node, WindowAttribs.TLE.ToString(), "");
                    this.WindowClass = XmlConfigReader.GetChildString(node, WindowAttribs.WCL.ToString(), "");
                    this.ApplicationPath= XmlConfigReader.GetChildString(node, WindowAttribs.APAT.ToString(), "");
                    this.IsChildWindow = XmlConfigReader.GetChildBool(node, WindowAttribs.ICHD.ToString());
                    // Existing collections are emptied rather than merged, so a load fully
                    // replaces earlier data; null collections are recreated first.
                    if (this.Locations == null)
                    {
                        this.Locations = new Dictionary<int, Point>();
                    }
                    else
                    {
                        this.Locations.Clear();
                    }
                    if (this.WindowSizes == null)
                    {
                        this.WindowSizes = new Dictionary<int, Size>();
                    }
                    else
                    {
                        this.WindowSizes.Clear();
                    }
                    if (this.WindowStates == null)
                    {
                        this.WindowStates = new Dictionary<int, WindowStates>();
                    }
                    else
                    {
                        this.WindowStates.Clear();
                    }
                    if (this.Resolutions == null)
                    {
                        this.Resolutions = new Dictionary<int, Size>();
                    }
                    else
                    {
                        this.Resolutions.Clear();
                    }
                    // Keys are assigned by position (Count + 1), not from the ID attribute that
                    // SaveToNode writes, so saved keys 1 and 3 reload as 1 and 2. Child elements
                    // with any other name are ignored.
                    foreach (XmlNode n1 in node.ChildNodes)
                    {
                        // Whitespace and end-element nodes carry no data and are skipped.
                        if (n1.NodeType != XmlNodeType.Whitespace && n1.NodeType != XmlNodeType.EndElement)
                        {
                            if (n1.Name.Equals(WindowAttribs.LOC.ToString()))
                            {
                                Point l = new Point(XmlConfigReader.GetIntAttribute(n1, WindowAttribs.X.ToString(), 0), XmlConfigReader.GetIntAttribute(n1, WindowAttribs.Y.ToString(), 0));
                                this.Locations.Add(this.Locations.Count + 1, l);
                            }
                            else if (n1.Name.Equals(WindowAttribs.SIZ.ToString()))
                            {
                                Size s = new Size(XmlConfigReader.GetIntAttribute(n1, WindowAttribs.WDT.ToString(), 0), XmlConfigReader.GetIntAttribute(n1, WindowAttribs.HGT.ToString(), 0));
                                this.WindowSizes.Add(this.WindowSizes.Count + 1, s);
                            }
                            else if (n1.Name.Equals(WindowAttribs.STA.ToString()))
                            {
                                // A missing NAM attribute falls back to SW_NORMAL. An unrecognised
                                // name makes Enum.Parse throw, which ends the load through the
                                // catch below.
                                WindowStates w = (WindowStates)Enum.Parse(typeof(WindowStates),XmlConfigReader.GetStringAttribute(n1,WindowAttribs.NAM.ToString(),Enums.WindowStates.SW_NORMAL.ToString()));
                                this.WindowStates.Add(this.WindowStates.Count + 1, w);
                            }
                            else if (n1.Name.Equals(WindowAttribs.RES.ToString()))
                            {
                                Size r = new Size(XmlConfigReader.GetIntAttribute(n1, WindowAttribs.WDT.ToString(), 0), XmlConfigReader.GetIntAttribute(n1, WindowAttribs.HGT.ToString(), 0));
                                this.Resolutions.Add(this.Resolutions.Count + 1, r);
                            }
                        }
                    }
                }
                // Also reached when node is null, so an empty result does not by itself mean
                // anything was read.
                errMsg = "";
            }
            catch(Exception e)
            {
                Common.Log("TaskWindow.Load:Error " + e.Message);
                errMsg = e.Message;
            }
            return errMsg;
        }
        /// <summary>
        /// Builds a WIN element with identity children and one child element per collection entry,
        /// then attaches it under previous. Returns an empty string on success or the exception
        /// message on failure.
        /// </summary>
        internal string SaveToNode(TaskFileStore xmldoc, XmlNode previous)
        {
            XmlNode node = xmldoc.CreateElement(TaskNodes.WIN.ToString());
            int[] ii;
            string errMsg;
            try
            {
                xmldoc.AddAttribute(node, WindowAttribs.ID.ToString(), this.ID.ToString());
                // The parent attribute is left out when the parent indicator prints as "-1:-1:-1".
                if (!this.ParentIndicator.ToString().Equals("-1:-1:-1"))
                {
                    xmldoc.AddAttribute(node, WindowAttribs.PRT.ToString(), this.ParentIndicator.ToString());
                }
                xmldoc.AddChildElement(node, WindowAttribs.HDL.ToString(), this.Handle.ToString());
                xmldoc.AddChildElement(node, WindowAttribs.TLE.ToString(), this.Title);
                xmldoc.AddChildElement(node, WindowAttribs.WCL.ToString(), this.WindowClass);
                xmldoc.AddChildElement(node, WindowAttribs.APAT.ToString(), this.ApplicationPath);
                xmldoc.AddChildElement(node, WindowAttribs.ICHD.ToString(), this.IsChildWindow.ToString());
                
                // Keys are copied to an array before iterating, and each element records its key
                // as an ID attribute next to the value.
                ii = new int[this.Locations.Count];
                this.Locations.Keys.CopyTo(ii, 0);
                foreach (int i in ii)
                {
                    XmlNode n2 = xmldoc.CreateElement(WindowAttribs.LOC.ToString());
                    xmldoc.AddAttribute(n2, WindowAttribs.ID.ToString(), i.ToString());
                    xmldoc.AddAttribute(n2, WindowAttribs.X.ToString(), this.Locations[i].X.ToString());
                    xmldoc.AddAttribute(n2, WindowAttribs.Y.ToString(), this.Locations[i].Y.ToString());
                    xmldoc.AppendNode(node, n2);
                }
                ii = new int[WindowSizes.Count];
                WindowSizes.Keys.CopyTo(ii, 0);
                foreach (int i in ii)
                {
                    XmlNode n2 = xmldoc.CreateElement(WindowAttribs.SIZ.ToString());
                    xmldoc.AddAttribute(n2, WindowAttribs.ID.ToString(), i.ToString());
                    xmldoc.AddAttribute(n2, WindowAttribs.WDT.ToString(), this.WindowSizes[i].Width.ToString());
                    xmldoc.AddAttribute(n2, WindowAttribs.HGT.ToString(), this.WindowSizes[i].Height.ToString());
                    xmldoc.AppendNode(node, n2);
                }
                ii = new int[WindowStates.Count];
                WindowStates.Keys.CopyTo(ii, 0);
                foreach (int i in ii)
                {
                    XmlNode n2 = xmldoc.CreateElement(WindowAttribs.STA.ToString());
                    xmldoc.AddAttribute(n2, WindowAttribs.ID.ToString(), i.ToString());
                    xmldoc.AddAttribute(n2, WindowAttribs.NAM.ToString(), this.WindowStates[i].ToString());
                    xmldoc.AppendNode(node, n2);
                }
                ii = new int[Resolutions.Count];
                Resolutions.Keys.CopyTo(ii, 0);
                foreach (int i in ii)
                {
                    XmlNode n2 = xmldoc.CreateElement(WindowAttribs.RES.ToString());
                    xmldoc.AddAttribute(n2, WindowAttribs.ID.ToString(), i.ToString());
                    xmldoc.AddAttribute(n2, WindowAttribs.WDT.ToString(), this.Resolutions[i].Width.ToString());
                    xmldoc.AddAttribute(n2, WindowAttribs.HGT.ToString(), this.Resolutions[i].Height.ToString());
                    xmldoc.AppendNode(node, n2);
                }
                errMsg = "";
            }
            catch (Exception e)
            {
                Common.Log("TaskWindow.Save:Error " + e.Message);
                errMsg = e.Message;
            }
            finally
            {
                // Runs even after an exception, so a partly built node is still appended under
                // previous.
                xmldoc.AppendNode(previous, node);
            }
            return errMsg;
        }
        /// <summary>
        /// Returns a filled WindowStructure only when the Indicator's Id equals this ID and all
        /// four of its keys exist; otherwise it returns a default one. For example, a LocationId of
        /// 0 finds nothing when keys were assigned by Load or the Add methods, because those start
        /// at 1.
        /// </summary>
        internal WindowStructure ToWindowStructure(Indicator indicator)
        {
            WindowStructure winStructure = new WindowStructure();
            // A null collection short-circuits to the default structure before the key lookups,
            // which would otherwise throw.
            if (locations == null) return winStructure;
            if (this.WindowSizes == null) return winStructure;
            if (this.WindowStates == null) return winStructure;
            if (this.Resolutions == null) return winStructure;
            if (this.ID.Equals(indicator.Id) && this.Locations.ContainsKey(indicator.LocationId) && this.WindowSizes.ContainsKey(indicator.SizeId) && 
                this.WindowStates.ContainsKey(indicator.StateId) && this.Resolutions.ContainsKey(indicator.ResolutionId))
                
            {
                return new WindowStructure() {
                    ApplicationPath= this.ApplicationPath,
                    Handle = this.Handle, Title = this.Title, 
                    WindowClass = this.WindowClass, Location = this.Locations[indicator.LocationId], 
                    WindowSize = this.WindowSizes[indicator.SizeId],
                    WindowState=this.WindowStates[indicator.StateId],
                    Resolution= this.Resolutions[indicator.ResolutionId],
                    IsChildWindow=this.IsChildWindow
                               };
            }
            return winStructure;
        }
        /// <summary>
        /// Decides whether a live window is this one. If it is, returns an Indicator with this ID
        /// and the keys of the stored values equal to the window's location, size, state and
        /// resolution. A component with no equal stored value gets key 0. Any failed identity check
        /// returns a default Indicator whose fields this method has not set.
        /// </summary>
        internal Indicator FindMatchingIndicator(WindowStructure window)
        {
            Indicator indicator=new Indicator();
            int[] ii;
            
            // Titles are compared case-insensitively and only when both are non-empty; a mismatch
            // where one side is empty is rejected further down.
            if (!string.IsNullOrEmpty(this.Title) && !string.IsNullOrEmpty(window.Title) && !Title.ToUpper().Equals(window.Title.ToUpper()))
            {
                return indicator;
            }
            // The handle must match exactly, so the same window shown under a different handle
            // does not match.
            if (!this.Handle.Equals(window.Handle))
            {
                return indicator;
            }
            // Class and application path are compared case-sensitively, and an empty value on
            // either side acts as a wildcard.
            if (!string.IsNullOrEmpty(this.WindowClass) && !string.IsNullOrEmpty(window.WindowClass) && !this.WindowClass.Equals(window.WindowClass))
            {
                return indicator;
            }
            if (!string.IsNullOrEmpty(this.ApplicationPath) && !string.IsNullOrEmpty(window.ApplicationPath) && !this.ApplicationPath.Equals(window.ApplicationPath))
            {
                return indicator;
            }
            // The child-window flag must be equal on both sides.
            if(!this.IsChildWindow.Equals(window.IsChildWindow))
            {
                return indicator;
            }
            // Rejects the case where exactly one title is empty; for example, a stored "Editor"
            // against a live "" fails here.
            if ((!string.IsNullOrEmpty(this.Title) && string.IsNullOrEmpty(window.Title)) || (string.IsNullOrEmpty(this.Title) && !string.IsNullOrEmpty(window.Title)))
            {
                return indicator;
            }
            indicator.Id = this.ID;
            indicator.LocationId=0;
            
            if (Locations != null && Locations.ContainsValue(window.Location))
            {
                ii = new int[Locations.Keys.Count];
                Locations.Keys.CopyTo(ii, 0);
                // The loop does not stop at the first hit, so when two keys hold equal points the
                // last one visited wins.
                foreach (int i in ii)
                {
                    if (Locations[i].Equals(window.Location))
                    {
                        indicator.LocationId = i;
                    }
                }
            }
            indicator.SizeId = 0;
            // Size, state and resolution use the same lookup, and each defaults to 0 when the
            // value is absent or the collection is null.
            if(WindowSizes != null && WindowSizes.ContainsValue(window.WindowSize))
            {
                ii = new int[WindowSizes.Keys.Count];
                WindowSizes.Keys.CopyTo(ii, 0);
                foreach(int i in ii)
                {
                    Size s=WindowSizes[i];
                    if(s.Equals(window.WindowSize))
                    {
                        indicator.SizeId = i;
                    }
                }
            }
            indicator.StateId = 0;
            if (WindowStates != null && WindowStates.ContainsValue(window.WindowState))
            {
                ii = new int[WindowStates.Keys.Count];
                WindowStates.Keys.CopyTo(ii, 0);
                foreach (int i in ii)
                {
                    if (WindowStates[i].Equals(window.WindowState))
                    {
                        indicator.StateId = i;
                    }
                }
            }
            indicator.ResolutionId = 0;
            if (Resolutions != null && Resolutions.ContainsValue(window.Resolution))
            {
                ii = new int[Resolutions.Keys.Count];
                Resolutions.Keys.CopyTo(ii, 0);
                foreach (int i in ii)
                {
                    if (Resolutions[i].Equals(window.Resolution))
                    {
                        indicator.ResolutionId = i;
                    }
                }
            }
            return indicator;
        }
        
        /// <summary>
        /// Stores the point under the smallest unused key counting up from 1 and returns that key;
        /// with keys 1, 2 and 4 present it picks 3. Equal points are not merged.
        /// </summary>
        internal int AddLocation(Point location)
        {
            int nextLocationId=1;
            if (this.Locations == null)
            {
                this.Locations = new Dictionary<int, Point>();
            }
            

            while (this.locations.ContainsKey(nextLocationId))
            {
                nextLocationId++;
            }
            this.Locations.Add(nextLocationId, location);
            return nextLocationId;
        }
        /// <summary>
        /// Uses the same smallest-free-key scheme as AddLocation, for sizes.
        /// </summary>
        internal int AddWindowSize(Size size)
        {
            int nextSizeId = 1;
            if (this.WindowSizes == null)
            {
                this.WindowSizes = new Dictionary<int, Size>();
            }
            while (this.WindowSizes.ContainsKey(nextSizeId))
            {
                nextSizeId++;
            }
            this.WindowSizes.Add(nextSizeId, size);
            return nextSizeId;
        }
        /// <summary>
        /// Uses the same smallest-free-key scheme, for show states.
        /// </summary>
        internal int AddWindowState(WindowStates state)
        {
            int nextStateId = 1;
            if (this.WindowStates == null)
            {
                this.WindowStates = new Dictionary<int, WindowStates>();
            }
            while (this.WindowStates.ContainsKey(nextStateId))
            {
                nextStateId++;
            }
            this.WindowStates.Add(nextStateId, state);
            return nextStateId;
        }
        /// <summary>
        /// Uses the same smallest-free-key scheme, for resolutions; CreateIndicator passes it
        /// Common.FixedResolution.
        /// </summary>
        internal int AddResolution(Size size)
        {
            int nextResolutionId=1;
            if (this.Resolutions == null)
            {
                this.Resolutions = new Dictionary<int, Size>();
            }
            while (this.Resolutions.ContainsKey(nextResolutionId))
            {
                nextResolutionId++;
            }
            this.Resolutions.Add(nextResolutionId, size);
            return nextResolutionId;
        }
    }
}
