/*
 * Plain holder for one module file from a versions list: its id, its file type, its name, its size
 * in bytes as read from disk, and its full path.
 */
namespace MRXManager.FirmwareUpdates
{
    class UpdateFile
    {
        public string id;
        public string fileType;
        public string filename;
        public long fileSize;
        public string absolutePath;

        public UpdateFile(string id, string fileType, string filename, long fileSize, string absolutePath)
        {
            this.id = id;
            this.fileType = fileType;
            this.filename = filename;
            this.fileSize = fileSize;
            this.absolutePath = absolutePath;
        }
    }
}
