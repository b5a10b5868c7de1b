/*
 * Lets code in namespace Bratadex keep calling these helpers by the bare name Module1. Name lookup
 * there finds Bratadex.Module1 before the global using alias, so each method passes its arguments
 * and result straight through to VELRINIX.Module1 and keeps no state of its own.
 */
using System;
using System.Collections.Generic;

namespace Bratadex
{
    /// <summary>
    /// The message, form, grid and Win32 helpers that files of the Bratadex namespaces call as bare
    /// Module1 (Bratadex.Module1 there); each hands on to global::VELRINIX.Module1.
    /// </summary>
    public static unsafe partial class Module1
    {
        public static int ahil(int nRowHeight, int nHeight) { return global::VELRINIX.Module1.ahil(nRowHeight, nHeight); }
        public static int ahim(int nRowHeight, int nStart, int nPos) { return global::VELRINIX.Module1.ahim(nRowHeight, nStart, nPos); }
        public static int ahin(int nRowsHeight, int nContainerHeight) { return global::VELRINIX.Module1.ahin(nRowsHeight, nContainerHeight); }
        public static string ahej(string strText) { return global::VELRINIX.Module1.ahej(strText); }
        /// <summary>
        /// Matches the exact runtime type only, so a subclass of typeForm is not found; null when
        /// no undisposed form of that type is open.
        /// </summary>
        public static System.Windows.Forms.Form GetForm(Type typeForm) { return global::VELRINIX.Module1.GetForm(typeForm); }
        public static System.Windows.Forms.Form FindForm(Type typeForm) { return global::VELRINIX.Module1.GetForm(typeForm); }
        public static bool AllFormClose(List<Type> lstType) { return global::VELRINIX.Module1.AllFormClose(lstType); }
        /// <summary>
        /// False as soon as a listed form is still undisposed and visible after Close, for example
        /// when its closing is cancelled; the forms after it are then not tried.
        /// </summary>
        public static bool CloseForms(List<Type> lstType) { return global::VELRINIX.Module1.AllFormClose(lstType); }
        public static string GetWNetAddConnection2ErrorText(uint dwError) { return global::VELRINIX.Module1.GetWNetAddConnection2ErrorText(dwError); }
        public static string GetWNetUseConnectionErrorText(uint dwError) { return global::VELRINIX.Module1.GetWNetUseConnectionErrorText(dwError); }
        public static string GetWNetCancelConnection2ErrorText(uint dwError) { return global::VELRINIX.Module1.GetWNetCancelConnection2ErrorText(dwError); }
        public static string GetWNetGetUniversalNameErrorText(uint dwError) { return global::VELRINIX.Module1.GetWNetGetUniversalNameErrorText(dwError); }
        public static string GetWNetGetResourceInformationErrorText(uint dwError) { return global::VELRINIX.Module1.GetWNetGetResourceInformationErrorText(dwError); }
        /// <summary>
        /// Pointers and counts pass through unchanged, so the caller keeps ownership of both
        /// buffers and must keep them alive for the call.
        /// </summary>
        public static int MultiByteToWideChar(uint uCodePage, uint uFlags, sbyte* pSource, int cbSource, char* pDest, int cchDest) { return global::VELRINIX.Module1.MultiByteToWideChar(uCodePage, uFlags, pSource, cbSource, pDest, cchDest); }
        public static int lockBackupFileList(void* hMutex) { return global::VELRINIX.Module1.lockBackupFileList(hMutex); }
        public static int ReleaseMutex(void* hMutex) { return global::VELRINIX.Module1.ReleaseMutex(hMutex); }
        /// <summary>
        /// The same check that VELRINIXCommon.unexpectedErrorRetryableFlag uses to decide whether
        /// an operation may be retried.
        /// </summary>
        public static bool myIsNetWorkrrorN(int iResultCode) { return global::VELRINIX.Module1.myIsNetWorkrrorN(iResultCode); }
    }
}
