/*
 * Carries the description of one file or folder link: an integer type code plus id, path, type and
 * name strings, each behind a get/set property with no checks.
 */
namespace VELRINIX.FBSPROP0230LinkData
{
    public class CFBSPROP0230LinkData
    {
        private int m_FileFolderType;
        private string m_strFileId;
        private string m_strFilePath;
        private string m_strFileType;
        private string m_strParentFileType;
        private string m_strName;

        /// <summary>
        /// Nothing is assigned here, so FileFolderType reads 0 and every string property reads null
        /// until it is set.
        /// </summary>
        public CFBSPROP0230LinkData()
        {

        }

        //FileFolderType
        public int FileFolderType
        {
            get
            {
                return m_FileFolderType;
            }
            set
            {
                // Any int is accepted; no check ties the value to a set of known type codes.
                m_FileFolderType = value;
            }
        }

        //FileId
        public string FileId
        {
            get
            {
                return m_strFileId;
            }
            set
            {
                m_strFileId = value;
            }
        }

        //FilePath
        public string FilePath
        {
            get
            {
                return m_strFilePath;
            }
            set
            {
                // The path is stored exactly as given, with no trimming or normalising of
                // separators.
                m_strFilePath = value;

            }
        }

        //FileType
        public string FileType
        {
            get
            {
                return m_strFileType;
            }
            set
            {
                m_strFileType = value;
            }
        }

        //Name
        public string Name
        {
            get
            {
                return m_strName;

            }
            set
            {
                m_strName = value;

            }
        }

    }


}
