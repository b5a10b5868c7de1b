using System;
using System.Collections.Generic;

using Bratadex.Http;
using Bratadex.Http.VELRINIX;
using Bratadex.Http.ResponseData;



namespace Bratadex.Http.VELRINIX
{
    /******************************************************

      ファイル・フォルダ移動(POST)
        /service/velrinix/file/{file_id}/move

      The members and the request are those of the copy (CInterfaceCopyFile).

    ******************************************************/

    public class CInterfaceMoveFile : CInterfaceCopyFile
    {
        /// <summary>
        /// Only the operation name is overridden. The checks, headers and body all come from
        /// CInterfaceCopyFile.
        /// </summary>
        protected override string Operation
        {
            get { return "move"; }
        }
    }
}
