/*
 * Turns a fixed folder-list XML reply into a native FileList and checks that every entry reads
 * back the same through several accessors. The reply is deserialized into CFileFolderListRoot and
 * handed to NativeDataFill. The resulting FileList is read through the Module1 helpers, the CFBS2
 * id getter and the screens' CFolderFileListData. The list is freed only after all reads are done.
 */
using System.IO;
using System.Xml.Serialization;
using Bratadex.FolderFileListData;
using Bratadex.Http.ResponseData;
using VELRINIX;
using Xunit;

/// <summary>The native data layer: filling a FileList from a folder-list reply.</summary>
public unsafe class NativeDataTests
{
    /// <summary>
    /// One folder and two files; the 4567890123 size is above the int range, so its read-back shows
    /// sizes survive as 64-bit values.
    /// </summary>
    const string FolderListXml =
        "<response><parent_view_only>0</parent_view_only>" +
        "<folders count=\"1\"><folder><file_id>F1</file_id><file_path>//My/Docs</file_path><file_type>0</file_type>" +
        "<storage_folder>1</storage_folder><folder_name>Docs</folder_name><share_status>1</share_status></folder></folders>" +
        "<files count=\"2\">" +
        "<file><file_id>A1</file_id><file_path>//My/a.txt</file_path><file_type>0</file_type><storage_folder>1</storage_folder>" +
        "<file_name>a.txt</file_name><file_size>123</file_size><exclusion>1</exclusion></file>" +
        "<file><file_id>B2</file_id><file_path>//My/b.jpg</file_path><file_type>0</file_type><storage_folder>1</storage_folder>" +
        "<file_name>b.jpg</file_name><file_size>4567890123</file_size></file>" +
        "</files></response>";

    static FileList* LoadFolderList()
    {
        CFileFolderListRoot root = (CFileFolderListRoot)new XmlSerializer(typeof(CFileFolderListRoot)).Deserialize(new StringReader(FolderListXml));
        return NativeDataFill.FileList_fromResponse(root, null);
    }

    [Fact]
    public void FolderListReplyBecomesFileListThatReadsBackTheSameEntries()
    {
        FileList* pList = LoadFolderList();

        // Three entries are one folder and two files, and the expected arrays put the folder
        // first.
        Assert.Equal(3, Module1.FileList_getCount(pList));
        string[] astrIds = { "F1", "A1", "B2" };
        string[] astrNames = { "Docs", "a.txt", "b.jpg" };
        char[] acDisp = { '1', '0', '0' };
        // The folder element has no file_size, so its entry is expected to read back as 0.
        long[] allSizes = { 0, 123, 4567890123 };
        for (int i = 0; i < 3; i++)
        {
            FileData* p = Module1.FileList_getFileData(pList, i);
            Assert.Equal(astrIds[i], new string(Module1.getFileId(p)));
            // The id is read a second way to show both accessors see the same stored string.
            Assert.Equal(astrIds[i], new string(CFBS2.get_FileData_m_szId(p)));
            Assert.Equal(astrNames[i], new string(Module1.getFileName(p)));
            Assert.Equal(acDisp[i], Module1.iDispFlg(p));
            Assert.Equal('1', Module1.getFileKind(p));
            Assert.Equal(allSizes[i], p->FileSize);
        }

        // The screens' own entry class reads the same FileData.
        CFolderFileListData cFile = new CFolderFileListData(Module1.FileList_getFileData(pList, 1));
        Assert.Equal("A1", cFile.FileId);
        Assert.Equal("a.txt", cFile.FileName);
        // CFolderFileListData exposes the size as a decimal, hence the 123m literal.
        Assert.Equal(123m, cFile.FileSize);
        Assert.Equal(1, cFile.Exclusion);
        // The ShareStatus of 1 comes from the folder's share_status element.
        Assert.Equal(1, new CFolderFileListData(Module1.FileList_getFileData(pList, 0)).ShareStatus);

        // Entries read above point into this list and must not be used after it is freed.
        Module1.FileList_free(pList, 1u);
    }
}
