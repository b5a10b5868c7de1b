/*
 * Holds the fields of one image entry: two integers and five strings, each kept in a private field
 * and read or replaced through a get/set property that does no checking or conversion. Nothing
 * here derives one value from another, so whatever a caller stores is exactly what later readers
 * get back.
 */
namespace VELRINIX.FBSPROP0230ImageData
{
    internal class CFBSPROP0230ImageData
    {
        private int m_lThumbGet           ;
        private int m_lImageIndex         ;
        private string m_strName             ;
        private string m_strFileId           ;
        private string m_strFileType         ;
        private string m_strStorageFolder    ;
        private string m_strThumbUrl         ;
     
        /// <summary>
        /// The constructor assigns nothing, so the two integers start at 0 and all five strings
        /// start at null until a setter runs; code reading Name, FileId or the other strings must
        /// allow for null.
        /// </summary>
        public CFBSPROP0230ImageData(){;}

        public int ThumbGet
        {
            get
            {
                return m_lThumbGet;
            }
            set
            {
                m_lThumbGet = value;

            }
        }
        public int ImageIndex
        {
            get
            {
                return m_lImageIndex;
            }
            set
            {
                m_lImageIndex = value;

            }
        }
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
        public string StorageFolder
        {
            get
            {
                return m_strStorageFolder;
            }
            set
            {
                m_strStorageFolder = value;

            }
        }
        public string ThumbUrl
        {
            get
            {
                return m_strThumbUrl;
            }
            set
            {
                m_strThumbUrl = value;

            }
        }
    }
}
