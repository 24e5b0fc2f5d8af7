/*
 * Watches the filesystem for folders registered through AddDirectories and reacts when one of them
 * appears. AddDirectories records each path, along with the nearest existing ancestor of its
 * parent. StartWatching then puts one recursive, directory-name FileSystemWatcher on each recorded
 * ancestor. Created and Renamed events flow through ApplicationStarted. That method maps the event
 * path back to a registered folder and hands it to ChangeSink.Repair and then
 * AlertSink.RefreshWatchers. Directories added after StartWatching are only watched once
 * StartWatching runs again.
 */
using Automation.Common;
using System;
using System.Collections.Generic;
using System.IO;
using LocalizedStrings;

namespace DirectoryWatcher
{
    class DirectoryMonitor
    {
        /// <summary>
        /// Distinct existing ancestor directories, one watcher each; StartWatching reads them by
        /// index, so their order fixes the order of m_FGFileSystemWatcher.
        /// </summary>
        List<String> m_ExceptionDriveLetters;
        /// <summary>
        /// Registered folder paths without duplicates; ApplicationStarted compares event paths
        /// against these, and a path is kept even when no ancestor could be found for it.
        /// </summary>
        List<String> m_ExceptionFolderPaths;
        /// <summary>
        /// Built by StartWatching in parallel with m_ExceptionDriveLetters; StopWatching disposes
        /// the elements but leaves the array in place.
        /// </summary>
        FileSystemWatcher[] m_FGFileSystemWatcher = null;

        internal FolderWatchMonitor.FolderWatcher ChangeSink;
        internal FileMonitor.FileWatcherEvent AlertSink;

        public DirectoryMonitor()
        {
            m_ExceptionDriveLetters = new List<String>();
            m_ExceptionFolderPaths = new List<String>();
        }

        internal void AddDirectories(List<String> directoryList)
        {

            String folderPath = String.Empty;
            String tempdriveLetter = String.Empty;

            if (directoryList == null)
                return;

            for (int i = 0; i < directoryList.Count; i++)
            {
                folderPath = directoryList[i];

                if (String.IsNullOrEmpty(folderPath))
                    continue;

                // Check the path exist in the exception folder
                if (!m_ExceptionFolderPaths.Contains(folderPath))
                    m_ExceptionFolderPaths.Add(folderPath);

                // Watched from its nearest existing parent, not its root: Mono cannot watch a whole file system ("/proc" refuses)
                tempdriveLetter = Path.GetDirectoryName(folderPath);
                // Climbs until a directory exists, e.g. "/data/share/reports" with only "/data"
                // present: "/data/share" is missing, so "/data" becomes the watched root.
                while (!String.IsNullOrEmpty(tempdriveLetter) && !Directory.Exists(tempdriveLetter))
                    tempdriveLetter = Path.GetDirectoryName(tempdriveLetter);

                // A root path has no parent, so GetDirectoryName yields null and the folder gets
                // no watcher, though it stays in m_ExceptionFolderPaths.
                if (String.IsNullOrEmpty(tempdriveLetter))
                    continue;

                if (!m_ExceptionDriveLetters.Contains(tempdriveLetter))
                    m_ExceptionDriveLetters.Add(tempdriveLetter);

            }

        }

        internal void StartWatching()
        {
            if (!StringTable.eO3weXQ9iK(116))
                return;

            if (m_ExceptionDriveLetters.Count <= 0)
                return;
            // Dispose any old watchers
            StopWatching();

            // One slot per recorded ancestor; watchers from the previous call were disposed just
            // above.
            m_FGFileSystemWatcher = new FileSystemWatcher[m_ExceptionDriveLetters.Count];

            for (int i = 0; i < m_FGFileSystemWatcher.Length; i++)
            {
                // Each watcher is set up in its own try, so one bad path only logs an error and
                // the remaining ancestors are still watched.
                try
                {
                    m_FGFileSystemWatcher[i] = new FileSystemWatcher();
                    m_FGFileSystemWatcher[i].Path = m_ExceptionDriveLetters[i];
                    m_FGFileSystemWatcher[i].Filter = StringTable.e7owgJ0jhs(12310);
                    m_FGFileSystemWatcher[i].IncludeSubdirectories = true;
                    m_FGFileSystemWatcher[i].NotifyFilter = NotifyFilters.DirectoryName;
                    // The handler types pick the matching OnApplicationStarted overload; a rename
                    // reports its new full path.
                    m_FGFileSystemWatcher[i].Created += new FileSystemEventHandler(OnApplicationStarted);
                    m_FGFileSystemWatcher[i].Renamed += new RenamedEventHandler(OnApplicationStarted);
                    m_FGFileSystemWatcher[i].EnableRaisingEvents = true;
                }
                catch (Exception ex)
                {
                    Log.Write(Log.Modules.EventWatcher, Log.LogTypes.Error, "Error in LogOffAppMonitor.Start_AppMonitor()", String.Empty, ex);
                }
            }
        }

        private void ApplicationStarted(String folderPath)
        {
            if (StringTable.eO3weXQ9iK(120))
                return;

            Boolean isSharedLocation = false;

            // An exact match uses the event path itself; otherwise a registered folder that has
            // the event path as a string prefix and now exists stands in for it.
            if (m_ExceptionFolderPaths.Contains(folderPath))
            {
                isSharedLocation = true;
            }
            else
            {
                for (int i = 0; i < m_ExceptionFolderPaths.Count; i++)
                {
                    // E.g. creating "/data/share" matches registered "/data/share/reports" once
                    // that directory exists, and the sinks receive the deeper registered path.
                    if (m_ExceptionFolderPaths[i].StartsWith(folderPath) && Directory.Exists(m_ExceptionFolderPaths[i]))
                    {
                        folderPath = m_ExceptionFolderPaths[i];
                        isSharedLocation = true;
                        break;
                    }
                }
            }

            if (isSharedLocation)
            {
                // ChangeSink is notified before AlertSink; either may be unset and is then
                // skipped.
                if (ChangeSink != null)
                    ChangeSink.Repair(folderPath);

                if (AlertSink != null)
                    AlertSink.RefreshWatchers(folderPath);
            }

            if (m_ExceptionFolderPaths.Count <= 0)
                StopWatching();

        }

        /// <summary>
        /// Can be called more than once; StartWatching calls it before building a new array.
        /// </summary>
        public void StopWatching()
        {
            if (m_FGFileSystemWatcher != null)
            {
                for (int i = 0; i < m_FGFileSystemWatcher.Length; i++)
                {
                    if (m_FGFileSystemWatcher[i] != null)
                    {
                        m_FGFileSystemWatcher[i].Dispose();
                    }
                }
            }
        }

        private void OnApplicationStarted(object e, FileSystemEventArgs m)
        {
            ApplicationStarted(m.FullPath);
        }

        private void OnApplicationStarted(object e, RenamedEventArgs m)
        {
            ApplicationStarted(m.FullPath);
        }

    }
}
