// Stand-in for the CKFinder library (CKFinder.FileBrowser): the admin pages set BasePath (the
// file browser's folder) and hand each editor to SetupCKEditor, which records that folder on the
// editor so it is rendered with it.
using CKEditor.NET;

namespace CKFinder
{
    public class FileBrowser
    {
        public string BasePath { get; set; }

        public void SetupCKEditor(CKEditorControl editor)
        {
            editor.FileBrowserPath = BasePath ?? "";
        }
    }
}
