// Query enums of the CInterface* requests. Each CInterface class turns them into the query
// string with its own switch, so the names here are only the callers' names.
namespace Bratadex.Http.VELRINIX
{
    public enum OrderBy
    {
        Default,
        Asc,
        Desc,
    }

    public enum SortBy
    {
        Default,
        Name,
        Extension,
        ModifiedTime,
        SaveTime,
        SavedTime,
        CreatedTime,
        UpdateDate,
        UseTime,
        UserName,
        LoginId,
        ControlNumber,
        ControlType,
        Department,
        FirstNameKana,
        LastNameKana,
        RequestEnd,
    }

    public enum Kind
    {
        All,
        File,
        Folder,
        Photo,
    }

    public enum FolderType
    {
        My,
        Group,
        Backup,
    }

    public enum SearchType
    {
        PartialMatch,
        ForwardMatch,
        BackwardMatch,
        ExactMatch,
    }

    public enum ImageSize
    {
        Large,
        Medium,
        Small,
        Thumb,
        Preview,
    }

    public enum AddressBookFilter
    {
        Default,
        A,
        Ka,
        Sa,
        Ta,
        Na,
        Ha,
        Ma,
        Ya,
        Ra,
        Wa,
        Other,
    }

    public enum MyNumberAuthSetting
    {
        Allocation,
        Release,
    }
}
