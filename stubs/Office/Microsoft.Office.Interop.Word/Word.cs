// Stands in for Microsoft.Office.Interop.Word, the automation library of the Word host program, which
// cannot be had here. Only the types, members and enum values the program calls are present.
//
// Template format (the .dot files given to Documents.Add): UTF-8 plain text in which {{Name}} marks the
// bookmark Name. Going to a bookmark puts the selection there; typed text and pictures ("[picture: file]")
// go in at the selection, one after the other. Going to a bookmark the template lacks fails, as in Word.
// Showing the application (Visible = true) writes the text of the active document, bookmarks filled and
// markers gone, to the folder named by OFFICE_REPORTS_DIR, else "Reports" beside the program, as
// <template name>-<time>.txt.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Word
{
    public enum WdWindowState { wdWindowStateMaximize = 1 }

    public class Application
    {
        private bool visible;

        public Application()
        {
            Documents = new Documents(this);
        }

        internal Document ActiveDocument;

        public Documents Documents { get; }

        public Selection Selection => ActiveDocument.Selection;

        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                if (value && ActiveDocument != null) File.WriteAllText(HostFiles.Shown(ActiveDocument.Name, ".txt"), ActiveDocument.Text, new UTF8Encoding(false));
            }
        }

        public WdWindowState WindowState { get; set; }

        public void Activate()
        {
        }
    }

    public class Documents
    {
        private readonly Application app;

        internal Documents(Application app)
        {
            this.app = app;
        }

        /// <summary>A new document from the template file (a path), or a blank one.</summary>
        public Document Add(ref object Template, ref object NewTemplate, ref object DocumentType, ref object Visible)
        {
            string template = Template is string ? HostFiles.Resolve((string)Template) : null;
            string text = template == null ? "" : File.ReadAllText(template);
            app.ActiveDocument = new Document(template == null ? "Document" : Path.GetFileNameWithoutExtension(template), text);
            return app.ActiveDocument;
        }
    }

    public class Document
    {
        internal readonly string Name;
        internal readonly Selection Selection;
        // The template cut at its markers: text, bookmark name, text, bookmark name, ..., text. Each part
        // gathers what is put in after it.
        private readonly string[] parts;
        private readonly StringBuilder[] added;

        internal Document(string name, string template)
        {
            Name = name;
            parts = Regex.Split(template, @"\{\{(\w+)\}\}");
            added = parts.Select(p => new StringBuilder()).ToArray();
            Selection = new Selection(this);
        }

        internal StringBuilder Bookmark(string name)
        {
            for (int i = 1; i < parts.Length; i += 2)
                if (parts[i] == name) return added[i];
            throw new COMException("The requested member of the collection does not exist.");
        }

        internal StringBuilder Start => added[0];

        internal string Text => string.Concat(parts.Select((p, i) => (i % 2 == 0 ? p : "") + added[i]));
    }

    public class Selection
    {
        private StringBuilder at;

        internal Selection(Document document)
        {
            Document = document;
            at = document.Start;
        }

        internal readonly Document Document;

        /// <summary>Goes to the bookmark given by Name (What is wdGoToBookmark).</summary>
        public void GoTo(ref object What, ref object Which, ref object Count, ref object Name)
        {
            at = Document.Bookmark((string)Name);
        }

        public void TypeText(string Text)
        {
            at.Append(Text);
        }

        public InlineShapes InlineShapes => new InlineShapes(this);
    }

    public class InlineShapes
    {
        private readonly Selection selection;

        internal InlineShapes(Selection selection)
        {
            this.selection = selection;
        }

        /// <summary>Puts a note of the picture file at the selection; the file must exist.</summary>
        public void AddPicture(string FileName, ref object LinkToFile, ref object SaveWithDocument, ref object Range)
        {
            FileName = HostFiles.Resolve(FileName);
            if (!File.Exists(FileName)) throw new FileNotFoundException("Picture not found.", FileName);
            selection.TypeText("[picture: " + FileName + "]");
        }
    }
}
