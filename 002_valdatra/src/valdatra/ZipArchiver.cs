/*
 * Builds a zip archive from a listed set of files inside one source folder, or extracts an archive
 * into that folder, using SharpZipLib's FastZip with an optional password. File names are queued
 * with AddFile and resolved against the source folder, which the constructor makes end with a
 * directory separator. Each run resets a shared cancelled flag that the FastZip callbacks set when
 * they stop the run. Both runs return false when the flag is set, and CreateArchive also deletes
 * the archive. Error text is left in the error message for the caller to read.
 */
using System;
using System.Collections.Generic;
using System.Text;
using ICSharpCode.SharpZipLib.Zip;
using System.IO;
using System.Text.RegularExpressions;
using ICSharpCode.SharpZipLib.Core;

namespace valdatra
{
    internal sealed class ZipArchiver
    {
        /// <summary>
        /// Set by the event callbacks during a FastZip run and checked after the run returns; each
        /// run clears it first.
        /// </summary>
        private bool cancelled = false;

        private string errorMessage;
        private string archivePath;
        private string sourceFolder;
        private bool silent = false;
        private string password;
        private List<string> files = new List<string>();

        /// <summary>
        /// SourceFolder must not be null, because AddSeparator calls EndsWith on it.
        /// </summary>
        public ZipArchiver(string ZipFileName, string SourceFolder)
        {
            this.SetArchivePath(ZipFileName);
            this.SetSourceFolder(this.AddSeparator(SourceFolder));
            this.SetSilent(false);
        }

        public string GetErrorMessage() { return errorMessage; }
        public void SetErrorMessage(string value) { errorMessage = value; }

        public string GetArchivePath() { return archivePath; }
        public void SetArchivePath(string value) { archivePath = value; }

        public string GetSourceFolder() { return sourceFolder; }
        public void SetSourceFolder(string value) { sourceFolder = value; }

        public bool IsSilent() { return silent; }
        public void SetSilent(bool value) { silent = value; }

        public string GetPassword() { return password; }
        public void SetPassword(string value) { password = value; }

        public void AddFile(string filename) { files.Add(filename); }

        /// <summary>
        /// Any existing archive is deleted before the files are checked, so a missing source file
        /// returns false after the old archive is already gone. For files a.txt and b.txt, the
        /// filter becomes prefix + a\.txt + suffix and prefix + b\.txt + suffix, joined by '|' so
        /// that one regular expression matches either name.
        /// </summary>
        public bool CreateArchive()
        {
            bool result = false;
            this.cancelled = false;
            this.DeleteFile(this.GetArchivePath());

            StringBuilder fileFilter = new StringBuilder();
            foreach (string fileName in this.files)
            {
                var filePath = this.GetSourceFolder() + fileName;
                if (!File.Exists(filePath))
                {
                    this.SetErrorMessage(string.Format(StringResources.hic(-1775815230), filePath));
                    return result;
                }
                else
                {
                    if (fileFilter.Length > 0)
                        fileFilter.Append('|');
                    fileFilter.Append(StringResources.hic(-1775815254) + Regex.Escape(fileName) + StringResources.hic(-1775815277));
                }
            }
            FastZipEvents eventHandler = new FastZipEvents();
            eventHandler.FileFailure = new FileFailureHandler(this.OnCreateFailure);
            eventHandler.ProcessFile = new ProcessFileHandler(this.OnCreateFile);
            eventHandler.Progress = new ProgressHandler(this.OnCreateProgress);
            FastZip fastZip = new FastZip(eventHandler);
            if (!string.IsNullOrEmpty(this.GetPassword()))
            {
                fastZip.Password = this.GetPassword();
            }
            try
            {
                // Recursion is off, so only files directly in the source folder can match the
                // filter.
                fastZip.CreateZip(this.GetArchivePath(), this.GetSourceFolder(), false, fileFilter.ToString());
            }
            catch (Exception ex)
            {
                // In silent mode the exception message is not stored, but the partial archive is
                // still deleted.
                if (!this.IsSilent())
                    this.SetErrorMessage(ex.Message);
                this.DeleteFile(this.GetArchivePath());
                return result;
            }
            // A failure callback can stop FastZip without an exception being thrown. The flag
            // catches that case, and the incomplete archive is removed.
            if (this.cancelled)
            {
                this.DeleteFile(this.GetArchivePath());
                return result;
            }
            result = true;
            return result;
        }

        public bool ExtractArchive()
        {
            bool result = false;
            this.cancelled = false;
            FastZipEvents eventHandler = new FastZipEvents();
            eventHandler.FileFailure = new FileFailureHandler(this.OnExtractFailure);
            eventHandler.ProcessFile = new ProcessFileHandler(this.OnExtractFile);
            eventHandler.Progress = new ProgressHandler(this.OnExtractProgress);
            FastZip fastZip = new FastZip(eventHandler);
            if (!string.IsNullOrEmpty(this.GetPassword()))
            {
                fastZip.Password = this.GetPassword();
            }
            // A null filter makes ExtractZip take every entry, and it writes them into the source
            // folder.
            string fileFilter = null;
            try
            {
                fastZip.ExtractZip(this.GetArchivePath(), this.GetSourceFolder(), fileFilter);
            }
            catch (Exception ex)
            {
                if (!this.IsSilent())
                    this.SetErrorMessage(ex.Message);
                return result;
            }
            {
                if (!this.cancelled)
                    result = true;
            }
            return result;
        }

        /// <summary>
        /// Returns true when the file is absent or was deleted, and false when Delete throws; the
        /// callers here ignore the result.
        /// </summary>
        private bool DeleteFile(string File)
        {
            bool result = false;
            if (!System.IO.File.Exists(File))
            {
                result = true;
                return result;
            }
            try
            {
                System.IO.File.Delete(File);
                result = true;
            }
            catch { }
            return result;
        }

        /// <summary>
        /// When silent is on, the first file callback marks the run as cancelled, stores the
        /// message and stops FastZip, so the calling run then returns false. The progress handlers
        /// below do the same.
        /// </summary>
        private void OnCreateFile(object sender, ScanEventArgs e)
        {
            if (this.IsSilent())
            {
                this.cancelled = true;
                this.SetErrorMessage(StringResources.hic(-1775815269));
                e.ContinueRunning = false;
            }
        }

        private void OnExtractFile(object sender, ScanEventArgs e)
        {
            if (this.IsSilent())
            {
                this.cancelled = true;
                this.SetErrorMessage(StringResources.hic(-1775815269));
                e.ContinueRunning = false;
            }
        }

        private void OnCreateProgress(object sender, ProgressEventArgs e)
        {
            if (this.IsSilent())
            {
                this.cancelled = true;
                this.SetErrorMessage(StringResources.hic(-1775815269));
                e.ContinueRunning = false;
            }
        }

        private void OnExtractProgress(object sender, ProgressEventArgs e)
        {
            if (this.IsSilent())
            {
                this.cancelled = true;
                this.SetErrorMessage(StringResources.hic(-1775815269));
                e.ContinueRunning = false;
            }
        }

        /// <summary>
        /// Records the failing entry's name and the exception text, then stops the run.
        /// CreateArchive sees cancelled afterwards and deletes the archive.
        /// </summary>
        private void OnCreateFailure(object sender, ScanFailureEventArgs e)
        {
            cancelled = true;
            SetErrorMessage(string.Format(StringResources.hic(-1775815616), e.Name, e.Exception.Message));
            e.ContinueRunning = false;
        }

        /// <summary>
        /// Stops extraction at the first failure, so ExtractArchive returns false with this
        /// message.
        /// </summary>
        private void OnExtractFailure(object sender, ScanFailureEventArgs e)
        {
            cancelled = true;
            SetErrorMessage(string.Format(StringResources.hic(-1775815459), e.Name, e.Exception.Message));
            e.ContinueRunning = false;
        }

        /// <summary>
        /// The platform separator is appended only when it is absent. On Windows, C:\data becomes
        /// C:\data\ and C:\data\ is kept as it is, so folder + name joins correctly.
        /// </summary>
        private string AddSeparator(string S)
        {
            if (!S.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
                return S + System.IO.Path.DirectorySeparatorChar;
            return S;
        }
    }

}
