using System;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

//
// アセンブリに関する一般情報は以下の属性セットをとおして制御されます。
// アセンブリに関連付けられている情報を変更するにはこれらの属性値を変更してください。
//
[assembly: AssemblyTitle("ZallaRio")]
[assembly: AssemblyDescription("")]
[assembly: AssemblyProduct("ZallaRio")]
[assembly: AssemblyTrademark("")]

[assembly: ComVisible(false)]

[assembly: NeutralResourcesLanguage("ja-JP")]
[assembly: Guid("9F0201AA-E3DA-4B3E-B4B2-95488EFEE468")]
