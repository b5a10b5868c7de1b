#pragma warning disable 0108, 0114, 1591
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VELRINIX
{
public partial class VELRINIXFolderListForm : VELRINIXFolderListInvoke
{
                
                /// <summary>
                /// Opens the selected protected-space folder. Nothing happens while either
                /// background load of the protected-space tree is still running, or when the node
                /// is not exactly a VELRINIXTreeNode. A subclass fails the exact type check.
                /// </summary>
                public unsafe void trvSecuritySpace_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
                {
                    
                    // lResult carries the code from gotoFileId or asyncFileList into the error
                    // block; the success path sets it back to 0 before jumping past that block.
                    int lResult = 0;
                    
                    VELRINIXTreeNode oFldNode = null;

                    if (true == bwGetManualSecuritySpace.IsBusy)
                    {
                    }
                    else if (true == bwGetAutoSecuritySpace.IsBusy)
                    {
                    }
                    else if (null == e)
                    {
                    }
                    else if (null == e.Node)
                    {
                    }
                    else if (typeof(VELRINIXTreeNode) != e.Node.GetType())
                    {
                    }
                    else
                    {
                        
                        lResult = 0;
                        
                        oFldNode = null;
                        
                        // DragEnter and cmsTreeRightClickMenu_Opening raise this flag. While it is
                        // set, a selection change lists nothing and control falls through to the
                        // success path with lResult at 0, so hovering during a drag or selecting
                        // the right-clicked node leaves the file list as it is.
                        if (true == m_bSecuritySpaceTreeNoProcessing)
                        {
                        }
                        else
                        {
                            
                            // The exact type check above guarantees that this cast succeeds.
                            oFldNode = ((VELRINIXTreeNode)(e.Node));
                            
                            // A node that carries no file data is skipped and ends on the success
                            // path without listing anything.
                            if (null == oFldNode)
                            {
                            }
                            else if (null == oFldNode.getFileData())
                            {
                            }
                            else if ((true == Module1.isFileDataShortcut(oFldNode.getFileData())) || (true == Module1.isFileDataReference(oFldNode.getFileData())))
                            {
                                
                                // Shortcut and reference nodes are not listed themselves. Instead
                                // gotoFileId receives the target's file id together with true, and
                                // any non-zero result goes to the error block.
                                lResult = gotoFileId(Module1.getFileDataFileId(oFldNode.getFileData()), true);
                                if (0 != lResult)
                                {
                                    goto INT_ERROR_1;
                                }
                                else
                                {
                                }

                            }
                            else
                            {
                                
                                // Saving this node as the evacuation node lets
                                // cmsTreeRightClickMenu_Closed put the selection back on this
                                // folder after a right-click has moved it to another node.
                                trvSecuritySpace.setEvacuationNode(oFldNode);
                                
                                // Mode 1, page 1 and an empty keyword make the next listing start
                                // on its first page with no search filter. These three are set
                                // before the path check, so they are reset even when the listing
                                // is then skipped.
                                m_iFileListApiMode = ((byte)(1));
                                
                                m_lCurrentPage = 1;
                                
                                m_strSearchKeyword = string.Empty;

                                // The folder path is turned into a string only to measure its
                                // length. An empty path jumps to the error block with lResult
                                // still at 0, so displayError receives 0 and none of the close
                                // codes match.
                                if (0U == ((uint)(new string(Module1.getFileDataFolderPath(oFldNode.getFileData())).Length)))
                                {
                                    goto INT_ERROR_1;
                                }
                                else
                                {
                                    
                                    // asyncFileList is given the node's file data and true; a
                                    // non-zero return is treated like any other failure of this
                                    // handler.
                                    lResult = asyncFileList(oFldNode.getFileData(), true);
                                    if (0 != lResult)
                                    {
                                        goto INT_ERROR_1;
                                    }
                                    else
                                    {
                                    }

                                }

                            }

                        }

                        // On success the result is set to 0 and control jumps over the error block
                        // to the label at the end of the method.
                        lResult = 0;
                        goto INT_FINALIZE_1;
                        
                        // The error block shows the message unless lResult is 9006 and the byte
                        // behind m_p_bForceLogout equals 1. For example, 9006 with the byte at 1
                        // closes the form without a message, 9006 with the byte at 0 shows the
                        // message and then closes, and a code such as 17 only shows the message.
                        INT_ERROR_1:
                        
                        if (9006U != ((uint)(lResult)) || 1 != *((byte*)(m_p_bForceLogout)))
                        {
                            VELRINIXCommon.displayError((int)lResult);
                        }
                        else
                        {
                        }

                        // Each of 9006, 1132 and 1133 leads to closeSelf(true, 5); any other code
                        // leaves the form open after the message.
                        if (9006U == ((uint)(lResult)))
                        {
                            closeSelf(true, 5);
                        }
                        else if (1132U == ((uint)(lResult)))
                        {
                            closeSelf(true, 5);
                        }
                        else if (1133U == ((uint)(lResult)))
                        {
                            closeSelf(true, 5);
                        }
                        else
                        {
                        }

                    }
                    
                    // The rejected-event branches, the no-processing case and the success path all
                    // end here with no further work.
                    INT_FINALIZE_1:
                    ;
                
                }
                
                /// <summary>
                /// A change of the tree's back color triggers no action.
                /// </summary>
                public void trvSecuritySpace_BackColorChanged(object sender, System.EventArgs e)
                {
                }
                
                /// <summary>
                /// Drops onto the protected-space tree: files from outside the application are
                /// uploaded or sent to tag input, and items dragged inside the application are
                /// checked for conflicts and then moved through m_DragDropMove.
                /// </summary>
                public unsafe void trvSecuritySpace_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
                {
                    
                    // lResult carries the upload or conflict-check result into the error block at
                    // the end.
                    int lResult = 0;
                    
                    VELRINIXTreeView oTreeView = null;
					
					string[] aTmp = null;

                    lResult = 0;
					
                    oTreeView = null;
					
					aTmp = null;

                    // The sender has to be a VELRINIXTreeView; any other sender makes this cast
                    // throw InvalidCastException.
                    oTreeView = ((VELRINIXTreeView)(sender));

                    // The drop ends the drag that DragEnter flagged, so from here AfterSelect
                    // handles selections again, whether or not the drop succeeds below.
                    m_bSecuritySpaceTreeNoProcessing = false;

                    // Paths dragged from outside the application arrive in the FileDrop format.
                    // Without them, items dragged inside the application are taken from
                    // m_dropItems, and a drop carrying neither does nothing.
                    if (true == e.Data.GetDataPresent(System.Windows.Forms.DataFormats.FileDrop))
                    {
						
                        // The target is the tree's SelectedNode, not the node under the cursor.
                        // The cast assumes a VELRINIXTreeNode is selected.
                        aTmp = (string[])e.Data.GetData(System.Windows.Forms.DataFormats.FileDrop, false);
						
                        // When the widget's tag input setting is '1' and the target folder's
                        // status code is not '5', the paths go to the tag input screen instead of
                        // straight to asyncUpload. The value 2 is passed on both routes, where a
                        // paste passes 3.
                        if ('1' == Module1.getWidgetTagInputSetting(m_p_cWidgetSettings) && '5' != Module1.getFileDataStatusCode(((VELRINIXTreeNode)(oTreeView.SelectedNode)).getFileData()))
                        {
                            
                            openTagInputScreen(aTmp, ((VELRINIXTreeNode)(oTreeView.SelectedNode)).getFileData(), 2);

                        }
                        else
                        {
                            
                            // asyncUpload receives the dropped paths, the selected node's file
                            // data, null and 2; a non-zero return goes to the error block.
                            lResult = asyncUpload(aTmp, ((VELRINIXTreeNode)(oTreeView.SelectedNode)).getFileData(), null, 2);
							
                            if (0 != lResult)
                            {
                                goto INT_ERROR_1;
                            }
                            else
                            {
                            }

                        }

                    }
                    else if ((null != m_dropItems) && (0 < m_dropItems.Length))
                    {
						
                        // For an internal drag, CheckConflictionOnUpload has to return 0 before
                        // anything is moved; any other result goes to the error block and no move
                        // is started.
                        lResult = CheckConflictionOnUpload();
                        if (0 != lResult)
                        {
                            goto INT_ERROR_1;
                        }
                        else
                        {
                        }
						
                        // The move itself is started through m_DragDropMove.DelayStart with this
                        // form and 2, once the conflict check has passed.
                        m_DragDropMove.DelayStart(this, 2);
                        
                    }
                    else
                    {
                    }

                    // lResult can only be 0 here, because every non-zero result has already jumped
                    // away, so the success path needs no reset before skipping the error block.
                    goto INT_FINALIZE_1;
                    
                    // This is the same rule as the other handlers, except that activateSelf also
                    // runs right after the message and only when the message is shown.
                    INT_ERROR_1:
                    
                    if (9006U != ((uint)(lResult)) || 1 != *((byte*)(m_p_bForceLogout)))
                    {
                        
                        VELRINIXCommon.displayError((int)lResult);
                        
                        activateSelf();
                        
                    }
                    else
                    {
                    }

                    // 9006, 1132 and 1133 each lead to closeSelf(true, 5), as in every handler in
                    // this class.
                    if (9006U == ((uint)(lResult)))
                    {
                        closeSelf(true, 5);
                    }
                    else if (1132U == ((uint)(lResult)))
                    {
                        closeSelf(true, 5);
                    }
                    else if (1133U == ((uint)(lResult)))
                    {
                        closeSelf(true, 5);
                    }
                    else
                    {
                    }

                    // Successful drops, drops carrying no usable data and handled errors all end
                    // here.
                    INT_FINALIZE_1:
                    ;
                    
                }
                
                /// <summary>
                /// Raising the flag for the whole drag keeps any selection change during the drag
                /// from starting a listing; DragLeave and DragDrop lower it again. Focus then moves
                /// to the tree, which makes trvSecuritySpace.Focused true for the handlers that
                /// test it.
                /// </summary>
                public void trvSecuritySpace_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
                {
                    
                    m_bSecuritySpaceTreeNoProcessing = true;

                    ((VELRINIXTreeView)(sender)).Focus();
                    
                }
                
                /// <summary>
                /// A drag that leaves the tree without dropping lowers the flag set in DragEnter,
                /// so AfterSelect lists folders again.
                /// </summary>
                public void trvSecuritySpace_DragLeave(object sender, System.EventArgs e)
                {
                    
                    m_bSecuritySpaceTreeNoProcessing = false;
                    
                }
                
                /// <summary>
                /// Drag feedback is left to the default cursors; nothing is changed here.
                /// </summary>
                public void trvSecuritySpace_GiveFeedback(object sender, System.Windows.Forms.GiveFeedbackEventArgs e)
                {
                }
                
                /// <summary>
                /// Whether the drag continues or stops is left to the default rules.
                /// </summary>
                public void trvSecuritySpace_QueryContinueDrag(object sender, System.Windows.Forms.QueryContinueDragEventArgs e)
                {
                }
                
                public void trvSecuritySpace_BeforeSelect(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
                {
                    
                    // Root nodes (those without a parent) can never be selected. The cancel keeps
                    // the selection, and with it the listing, on real folders. Mono also raises the
                    // event with no node, which is left alone as the online tree's handler does.
                    if (null != e.Node && null == e.Node.Parent)
                    {
                        
                        e.Cancel = true;
                        
                    }
                    else
                    {
                    }

                }
                
                /// <summary>
                /// Entering the tree triggers no action.
                /// </summary>
                public void trvSecuritySpace_Enter(object sender, System.EventArgs e)
                {
                }
                
                /// <summary>
                /// The sender is only cast and then left unused; a sender that is not a
                /// VELRINIXTreeView makes the cast throw.
                /// </summary>
                public void trvSecuritySpace_Leave(object sender, System.EventArgs e)
                {
                    
                    VELRINIXTreeView oTreeView = null;
                    
                    oTreeView = null;

                    oTreeView = ((VELRINIXTreeView)(sender));

                }
                
                /// <summary>
                /// Under Mono this comes before the tree selects the clicked node. A left click on
                /// the selected tree node, when it is not the folder the file list currently shows,
                /// lists it: the tree raises no AfterSelect for the node already selected.
                /// </summary>
                public unsafe void trvSecuritySpace_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
                {
                    
                    // oTreeView is assigned inside the condition chain below, so each later test
                    // in the chain can use it.
                    VELRINIXTreeView oTreeView = null;
                    
                    oTreeView = null;
                    
                    // The guards run in order and stop at the first match. A running load, a null
                    // sender, a selection that is not a VELRINIXTreeNode, or a node without file
                    // data each leave the click ignored.
                    if (true == bwGetManualSecuritySpace.IsBusy)
                    {
                    }
                    else if (true == bwGetAutoSecuritySpace.IsBusy)
                    {
                    }
                    else if (null == sender)
                    {
                    }
                    else if (null == (oTreeView = ((VELRINIXTreeView)(sender))))
                    {
                    }
                    else if (null == (oTreeView.SelectedNode as VELRINIXTreeNode))
                    {
                    }
                    else if (null == oTreeView.SelectedNode
                             || null == ((VELRINIXTreeNode)(oTreeView.SelectedNode)).getFileData())
                    {
                    }
                    else if ((System.Windows.Forms.MouseButtons.Left == e.Button) && oTreeView.SelectedNode.Bounds.Contains(e.Location) &&
                             0 != string.CompareOrdinal(new string(Module1.getFileDataFileId(m_p_cFileListFileData)), new string(Module1.getFileDataFileId(((VELRINIXTreeNode)(oTreeView.SelectedNode)).getFileData()))))
                    {
                        
                        // Only a left click inside the selected node's bounds, whose file id
                        // differs by ordinal comparison from the id of the listed folder
                        // m_p_cFileListFileData, gets here. For example, if the list shows id A
                        // and the selected node has id B, AfterSelect runs with a ByMouse event;
                        // if both ids are A, nothing happens.
                        trvSecuritySpace_AfterSelect(oTreeView, new System.Windows.Forms.TreeViewEventArgs(oTreeView.SelectedNode, System.Windows.Forms.TreeViewAction.ByMouse));
                        
                    }
                    else
                    {
                    }

                }
                
                /// <summary>
                /// Return in the page box jumps to the typed page; a failed jump goes through the
                /// usual error rule.
                /// </summary>
                public unsafe void txtCurrentPage_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
                {
                    
                    int lResult = 0;

                    // Only the Return key triggers a jump. Other keys, and Return with an empty
                    // box, fall through to the success path.
                    if (System.Windows.Forms.Keys.Return == e.KeyCode)
                    {
                        
                        if (0 < txtCurrentPage.Text.Length)
                        {
                            
                            // pageJump is given the text box itself and reads the page from it.
                            // Leave makes the same call, so pressing Return and then moving focus
                            // away calls pageJump once for each event.
                            lResult = pageJump(txtCurrentPage);
                            if (0 != lResult)
                            {
                                goto INT_ERROR_1;
                            }
                            else
                            {
                            }
                        }
                        else
                        {
                        }

                    }
                    else
                    {
                    }

                    // On success the result is reset and the error block is skipped.
                    lResult = 0;
                    goto INT_FINALIZE_1;
                    
                    // This is the same display-and-close rule as the tree handler, without
                    // activateSelf.
                    INT_ERROR_1:
                    
                    if (9006U != ((uint)(lResult)) || 1 != *((byte*)(m_p_bForceLogout)))
                    {
                        VELRINIXCommon.displayError((int)lResult);
                    }
                    else
                    {
                    }

                    if (9006U == ((uint)(lResult)))
                    {
                        closeSelf(true, 5);
                    }
                    else if (1132U == ((uint)(lResult)))
                    {
                        closeSelf(true, 5);
                    }
                    else if (1133U == ((uint)(lResult)))
                    {
                        closeSelf(true, 5);
                    }
                    else
                    {
                    }

                    INT_FINALIZE_1:
                    ;

                }
                
                /// <summary>
                /// Losing focus also jumps to the typed page, so a page entered without pressing
                /// Return still takes effect.
                /// </summary>
                public unsafe void txtCurrentPage_Leave(object sender, System.EventArgs e)
                {
                    
                    int lResult = 0;
                    
                    // An empty box is left alone and causes no jump and no error.
                    if (0 < txtCurrentPage.Text.Length)
                    {
                        
                        lResult = pageJump(txtCurrentPage);
                        if (0 != lResult)
                        {
                            goto INT_ERROR_1;
                        }
                        else
                        {
                        }
                    }
                    else
                    {
                    }

                    // lResult is 0 here, because any non-zero pageJump result has already jumped
                    // to the error block.
                    goto INT_FINALIZE_1;
                    
                    // A failed jump shows the error and may close the form, under the same rule as
                    // Return.
                    INT_ERROR_1:
                    
                    if (9006U != ((uint)(lResult)) || 1 != *((byte*)(m_p_bForceLogout)))
                    {
                        VELRINIXCommon.displayError((int)lResult);
                    }
                    else
                    {
                    }

                    if (9006U == ((uint)(lResult)))
                    {
                        closeSelf(true, 5);
                    }
                    else if (1132U == ((uint)(lResult)))
                    {
                        closeSelf(true, 5);
                    }
                    else if (1133U == ((uint)(lResult)))
                    {
                        closeSelf(true, 5);
                    }
                    else
                    {
                    }

                    INT_FINALIZE_1:
                    ;
                    
                }
                
                /// <summary>
                /// Each breadcrumb link holds a file id of its own, and clicking an enabled link
                /// navigates to it.
                /// </summary>
                public unsafe void lblBreadcrumb2_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
                {
                    
                    int lResult = 0;

                    // The link navigates only when getLinkEnabled returns true; a click on a
                    // disabled link is ignored without an error.
                    if (((VELRINIXLinkLabel)(sender)).getLinkEnabled())
                    {
                        
                        // gotoFileId receives the label's stored id and true, the same call the
                        // tree uses for shortcut nodes.
                        lResult = gotoFileId(((VELRINIXLinkLabel)(sender)).getFileId(), true);
                        if (0 != lResult)
                        {
                            goto INT_ERROR_1;
                        }
                        else
                        {
                        }

                    }
                    else
                    {
                    }

                    // Disabled links and successful jumps both skip the error block.
                    goto INT_FINALIZE_1;
                    
                    // A failed jump shows its error, and codes 9006, 1132 or 1133 also call
                    // closeSelf(true, 5).
                    INT_ERROR_1:
                    
                    if (9006U != ((uint)(lResult)) || 1 != *((byte*)(m_p_bForceLogout)))
                    {
                        VELRINIXCommon.displayError((int)lResult);
                    }
                    else
                    {
                    }

                    if (9006U == ((uint)(lResult)))
                    {
                        closeSelf(true, 5);
                    }
                    else if (1132U == ((uint)(lResult)))
                    {
                        closeSelf(true, 5);
                    }
                    else if (1133U == ((uint)(lResult)))
                    {
                        closeSelf(true, 5);
                    }
                    else
                    {
                    }

                    INT_FINALIZE_1:
                    ;
                    
                }
                
                /// <summary>
                /// The third breadcrumb link works exactly like the second one: an enabled link
                /// navigates to its own file id.
                /// </summary>
                public unsafe void lblBreadcrumb3_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
                {
                    
                    int lResult = 0;

                    // A disabled link does nothing, and no error is shown.
                    if (((VELRINIXLinkLabel)(sender)).getLinkEnabled())
                    {
                        
                        // gotoFileId is given this label's file id; any non-zero result is handled
                        // below.
                        lResult = gotoFileId(((VELRINIXLinkLabel)(sender)).getFileId(), true);
                        if (0 != lResult)
                        {
                            goto INT_ERROR_1;
                        }
                        else
                        {
                        }

                    }
                    else
                    {
                    }

                    goto INT_FINALIZE_1;
                    
                    // This is the usual error rule: display unless forced logout applies to 9006,
                    // then close on 9006, 1132 or 1133.
                    INT_ERROR_1:
                    
                    if (9006U != ((uint)(lResult)) || 1 != *((byte*)(m_p_bForceLogout)))
                    {
                        VELRINIXCommon.displayError((int)lResult);
                    }
                    else
                    {
                    }

                    if (9006U == ((uint)(lResult)))
                    {
                        closeSelf(true, 5);
                    }
                    else if (1132U == ((uint)(lResult)))
                    {
                        closeSelf(true, 5);
                    }
                    else if (1133U == ((uint)(lResult)))
                    {
                        closeSelf(true, 5);
                    }
                    else
                    {
                    }

                    INT_FINALIZE_1:
                    ;
                    
                }
                
                /// <summary>
                /// The fourth breadcrumb link follows the same steps, reading the file id from the
                /// label that raised the event.
                /// </summary>
                public unsafe void lblBreadcrumb4_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
                {
                    
                    int lResult = 0;

                    // Only an enabled link is followed.
                    if (((VELRINIXLinkLabel)(sender)).getLinkEnabled())
                    {
                        
                        // The destination comes from the sender's getFileId, so this handler
                        // depends on being attached to a VELRINIXLinkLabel.
                        lResult = gotoFileId(((VELRINIXLinkLabel)(sender)).getFileId(), true);
                        if (0 != lResult)
                        {
                            goto INT_ERROR_1;
                        }
                        else
                        {
                        }

                    }
                    else
                    {
                    }

                    goto INT_FINALIZE_1;
                    
                    // A non-zero navigation result reaches this block, which shows the message and
                    // may close the form.
                    INT_ERROR_1:
                    
                    if (9006U != ((uint)(lResult)) || 1 != *((byte*)(m_p_bForceLogout)))
                    {
                        VELRINIXCommon.displayError((int)lResult);
                    }
                    else
                    {
                    }

                    if (9006U == ((uint)(lResult)))
                    {
                        closeSelf(true, 5);
                    }
                    else if (1132U == ((uint)(lResult)))
                    {
                        closeSelf(true, 5);
                    }
                    else if (1133U == ((uint)(lResult)))
                    {
                        closeSelf(true, 5);
                    }
                    else
                    {
                    }

                    INT_FINALIZE_1:
                    ;
                    
                }
                
                /// <summary>
                /// The fifth breadcrumb link does the same; the four link handlers differ only in
                /// the control they are attached to.
                /// </summary>
                public unsafe void lblBreadcrumb5_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
                {
                    
                    int lResult = 0;

                    // A click on a disabled link ends on the success path.
                    if (((VELRINIXLinkLabel)(sender)).getLinkEnabled())
                    {
                        
                        // gotoFileId navigates to the file id stored on this label.
                        lResult = gotoFileId(((VELRINIXLinkLabel)(sender)).getFileId(), true);
                        if (0 != lResult)
                        {
                            goto INT_ERROR_1;
                        }
                        else
                        {
                        }

                    }
                    else
                    {
                    }

                    goto INT_FINALIZE_1;
                    
                    // Failures are reported, and the form may close, under the same rule as the
                    // other links.
                    INT_ERROR_1:
                    
                    if (9006U != ((uint)(lResult)) || 1 != *((byte*)(m_p_bForceLogout)))
                    {
                        VELRINIXCommon.displayError((int)lResult);
                    }
                    else
                    {
                    }

                    if (9006U == ((uint)(lResult)))
                    {
                        closeSelf(true, 5);
                    }
                    else if (1132U == ((uint)(lResult)))
                    {
                        closeSelf(true, 5);
                    }
                    else if (1133U == ((uint)(lResult)))
                    {
                        closeSelf(true, 5);
                    }
                    else
                    {
                    }

                    INT_FINALIZE_1:
                    ;
                    
                }
                
                /// <summary>
                /// Progress reports from the upload worker also serve as requests to start one
                /// worker for each file.
                /// </summary>
                public void bwUpload_ProgressChanged(object sender, ProgressChangedEventArgs e)
                {
					
                    BackgroundWorker oBW = null;
                    
					object[] aParameterSet = null;
					object[] aArg;
                    object[] aParam = null;
					
                    oBW = null;
                    
					aArg = null;
					
                    // Reports that arrive after the form is disposed are dropped, so no worker is
                    // started for a closed form.
                    if (true == this.IsDisposed)
                    {
                    }
                    else
                    {
                        
						aParameterSet = null;
						aParam = null;
						
                        oBW = null;
						
                        // UserState must be an object[] whose element 0 is a boxed int; a
                        // different type makes one of the casts throw.
                        aParameterSet = ((object[])(e.UserState));
						
                        // Only reports with -1 in element 0 start a worker, and any other value is
                        // ignored here. Elements 1 to 5 are read next, so such a report must hold
                        // at least six entries.
                        if ((-1) == ((int)(aParameterSet[0])))
                        {
							
                            // Elements 1 to 5 are copied, in order, into a new five-item array
                            // that becomes the argument of the per-file worker.
                            aArg = new object[] { aParameterSet[1], aParameterSet[2], aParameterSet[3], aParameterSet[4], aParameterSet[5] };
							
                            aParam = aArg;
							
                            // A separate BackgroundWorker is created for each -1 report, so
                            // several per-file uploads can run at the same time. Each one reports
                            // progress, supports cancellation and ends in
                            // bwEachUpload_RunWorkerCompleted.
                            oBW = new BackgroundWorker();
                            
                            oBW.WorkerReportsProgress = true;
                            
                            oBW.WorkerSupportsCancellation = true;
                            
                            oBW.DoWork += bwEachUpload_DoWork;
                            
                            oBW.ProgressChanged += bwEachUpload_ProgressChanged;
                            
                            oBW.RunWorkerCompleted += bwEachUpload_RunWorkerCompleted;
                            
                            // RunWorkerAsync passes the five-item array to bwEachUpload_DoWork as
                            // its argument.
                            oBW.RunWorkerAsync(aParam);
                            
                        }
                        else
                        {
                        }

                    }

                }

                /// <summary>
                /// Counts finished per-file upload workers.
                /// </summary>
                public void bwEachUpload_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
                {
					
                    // Completions that arrive after the form is disposed are ignored, including
                    // the count below.
                    if (true == this.IsDisposed)
                    {
                    }
                    else
                    {
                        
                        int lResult = 0;
                        
                        if (null != e.Error)
                        {
                            
                            // A failed worker carries its result code as the exception message,
                            // and Convert.ToInt32 turns it back into an int. A message that is not
                            // a number makes this call throw FormatException.
                            lResult = Convert.ToInt32(e.Error.Message);

                        }
                        else
                        {
                            
                            // Cancelled and successful runs are both treated as result 0.
                            if (true == e.Cancelled)
                            {
                            }
                            else
                            {
                            }

                            lResult = 0;
                            
                        }

                        // The count rises by one for every per-file worker that finishes, whether
                        // it failed, was cancelled or succeeded. For example, two started workers
                        // raise it by two once both have ended.
                        m_iEachUploadCompletedCount = m_iEachUploadCompletedCount + 1;
                        
                    }

                }
                
                /// <summary>
                /// Reports the outcome of the delete worker, using the usual error rule when it
                /// fails.
                /// </summary>
                public unsafe void bwDelete_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
                {
					
                    // Once the form is disposed, a finishing delete worker changes nothing.
                    if (true == this.IsDisposed)
                    {
                    }
                    else
                    {
                        
                        int lResult = 0;

                        if (null != e.Error)
                        {
                            
                            // The failure code travels as the exception message and is parsed back
                            // into an int; a non-numeric message throws here.
                            lResult = Convert.ToInt32(e.Error.Message);

                        }
                        else
                        {
                            
                            if (true == e.Cancelled)
                            {
                            }
                            else
                            {
                            }

                            lResult = 0;
                            
                            // A cancelled or successful delete skips the error block completely,
                            // so only a failure reaches it.
                            goto INT_FINALIZE_1;
                            
                        }

                        // The parsed code goes through the same display-and-close rule as the menu
                        // handlers.
                        if (9006U != ((uint)(lResult)) || 1 != *((byte*)(m_p_bForceLogout)))
                        {
                            VELRINIXCommon.displayError((int)lResult);
                        }
                        else
                        {
                        }

                        if (9006U == ((uint)(lResult)))
                        {
                            closeSelf(true, 5);
                        }
                        else if (1132U == ((uint)(lResult)))
                        {
                            closeSelf(true, 5);
                        }
                        else if (1133U == ((uint)(lResult)))
                        {
                            closeSelf(true, 5);
                        }
                        else
                        {
                        }

                        INT_FINALIZE_1:
                        ;
                        
                    }

                }
                
                /// <summary>
                /// Sets up the settings menu each time it opens, based on the login data.
                /// </summary>
                public unsafe void cmsSettingsMenu_Opening(object sender, CancelEventArgs e)
                {
                    
                    // Admin settings can be chosen only when the login's contract type is '0'; for
                    // any other type the item stays shown but disabled.
                    if ('0' == Module1.getLoginContractType(m_p_cLoginData))
                    {
                        
                        tmiAdminSettings.Enabled = true;
                        
                    }
                    else
                    {
                        
                        tmiAdminSettings.Enabled = false;
                        
                    }

                    // These three items are hidden on each opening, whatever the login data.
                    tmiAutoDeleteList.Visible = false;

                    tmiAutoDeleteMailSetting.Visible = false;

                    tmiMyNumberManager.Visible = false;

                }
                
                /// <summary>
                /// Builds the file-list context menu for the current selection right before it
                /// appears.
                /// </summary>
                public void cmsRightClickMenu_Opening(object sender, CancelEventArgs e)
                {
                    
                    // makeRightClickMenu fills cmsRightClickMenu for the file list from the full
                    // set of items and separators passed in.
                    makeRightClickMenu(lvFileList, cmsRightClickMenu, tmiCopy, tmiCut, tmiPaste, tmiSyncFldNew, tmiSyncFldEdit, tmiSyncFldDel, tmiSyncFldDetail, tmiAutoDeleteSetting, tmiPreview, tmiRename, tmiTagSettings, tmiDelete, tmiDownload, tmiGenerationDownload, tmiProperty, tmiCreateFolder, tmiRestore, tmiOffice, tmiOfficeNew, tmiOfficeEdit, tmiOfficeCopy, tmiOfficeUpdate, tss1, tss2, tss3, tss4, tssOffice, tssSync, tssAutoDelete);
                    
                    // When the builder leaves no items, separator tss1 is added and the opening is
                    // cancelled, so no empty menu is shown.
                    if (1 > cmsRightClickMenu.Items.Count)
                    {
                        
                        cmsRightClickMenu.Items.Add(tss1);
                        
                        e.Cancel = true;
                        
                    }
                    else
                    {
                    }
                }
                
                /// <summary>
                /// Copies the selected list entries; a non-zero result from copyInFileList is
                /// reported.
                /// </summary>
                public unsafe void tmiCopy_Click(object sender, System.EventArgs e)
                {
                    
                    int lResult = 0;

                    // copyInFileList works on the selection of lvFileList.
                    lResult = copyInFileList(lvFileList);
                    if (0 != lResult)
                    {
                        goto INT_ERROR_1;
                    }
                    else
                    {
                    }
					
                    goto INT_FINALIZE_1;
                    
                    // A failed copy shows the error and may close the form, under the same rule as
                    // elsewhere.
                    INT_ERROR_1:
                    
                    if (9006U != ((uint)(lResult)) || 1 != *((byte*)(m_p_bForceLogout)))
                    {
                        VELRINIXCommon.displayError((int)lResult);
                    }
                    else
                    {
                    }

                    if (9006U == ((uint)(lResult)))
                    {
                        closeSelf(true, 5);
                    }
                    else if (1132U == ((uint)(lResult)))
                    {
                        closeSelf(true, 5);
                    }
                    else if (1133U == ((uint)(lResult)))
                    {
                        closeSelf(true, 5);
                    }
                    else
                    {
                    }

                    INT_FINALIZE_1:
                    ;
                    
                }
                
                /// <summary>
                /// Cuts the selected list entries through cutInFileList.
                /// </summary>
                public unsafe void tmiCut_Click(object sender, System.EventArgs e)
                {
                    
                    int lResult = 0;

                    // The list control is passed so that cutInFileList can read its selection.
                    lResult = cutInFileList(lvFileList);
                    if (0 != lResult)
                    {
                        goto INT_ERROR_1;
                    }
                    else
                    {
                    }
					
                    goto INT_FINALIZE_1;
                    
                    // A failed cut is reported like any other menu action.
                    INT_ERROR_1:
                    
                    if (9006U != ((uint)(lResult)) || 1 != *((byte*)(m_p_bForceLogout)))
                    {
                        VELRINIXCommon.displayError((int)lResult);
                    }
                    else
                    {
                    }

                    if (9006U == ((uint)(lResult)))
                    {
                        closeSelf(true, 5);
                    }
                    else if (1132U == ((uint)(lResult)))
                    {
                        closeSelf(true, 5);
                    }
                    else if (1133U == ((uint)(lResult)))
                    {
                        closeSelf(true, 5);
                    }
                    else
                    {
                    }

                    INT_FINALIZE_1:
                    ;
                    
                }
                
                /// <summary>
                /// Pastes into the file list, taking files from the system clipboard first and
                /// otherwise the entries copied or cut inside the list.
                /// </summary>
                public unsafe void tmiPaste_Click(object sender, System.EventArgs e)
                {
                    
                    int lResult = 0;
                    
                    FileData* p_cFileData = null;
                    
					System.Collections.Specialized.StringCollection oPaths = null;

                    lResult = 0;
                    
                    oPaths = null;
                    
                    // Files on the system clipboard take priority over entries held in
                    // m_a_oSourceFileList; when neither is present, nothing happens.
                    if (0 != Module1.isClipboardFileDropList())
                    {
                        
                        oPaths = new System.Collections.Specialized.StringCollection();
                        
                        // getClipboardFileDropList fills oPaths; a return of 0 ends the paste
                        // without any action or error.
                        if (0 != Module1.getClipboardFileDropList(ref oPaths))
                        {
                            
                            // The destination is the first selected list item, or the listed
                            // folder m_p_cFileListFileData when nothing is selected.
                            if (0 < lvFileList.SelectedItems.Count)
                            {
                              
                              p_cFileData = ((VELRINIXListViewItem)(lvFileList.SelectedItems[0])).getFileData();
                              
                            }
                            else
                            {
                                
                                p_cFileData = m_p_cFileListFileData;
                                
                            }

                            // The paths are copied into m_aryFilePathOnClipboard, sized to the
                            // collection's count, so the tag input screen or the upload receives a
                            // plain array.
                            m_aryFilePathOnClipboard = new string[oPaths.Count];
                            
                            oPaths.CopyTo(m_aryFilePathOnClipboard, 0);
                            
                            m_ddeOnClipboard = System.Windows.Forms.DragDropEffects.None;
                            
                            m_ddeOnClipboard = System.Windows.Forms.DragDropEffects.None;

                            // A return of 0 from getClipboardDropEffect takes the error path with
                            // lResult still at 0. Otherwise m_ddeOnClipboard holds the effect read
                            // from the clipboard.
                            if (0 == Module1.getClipboardDropEffect(ref m_ddeOnClipboard))
                            {
                                goto INT_ERROR_1;
                            }
                            else
                            {
                            }

                            // This is the same tag-input rule as a file drop, but 3 is passed on
                            // both routes instead of 2.
                            if ('1' == Module1.getWidgetTagInputSetting(m_p_cWidgetSettings) && '5' != Module1.getFileDataStatusCode(p_cFileData))
                            {
                                
                                openTagInputScreen(m_aryFilePathOnClipboard, p_cFileData, 3);
                                
                            }
                            else
                            {
                                
                                // asyncUpload receives the clipboard paths, the chosen
                                // destination, null and 3.
                                lResult = asyncUpload(m_aryFilePathOnClipboard, p_cFileData, null, 3);
                                
                                if (0 != lResult)
                                {
                                    goto INT_ERROR_1;
                                }
                                else
                                {
                                }

                            }

                        }
                        else
                        {
                        }

                    }
                    else if (null != m_a_oSourceFileList && 0 < m_a_oSourceFileList.Length)
                    {
                        
                        // Entries copied or cut inside the list go into the same kind of
                        // destination, chosen the same way as for clipboard files.
                        if (0 < lvFileList.SelectedItems.Count)
                        {
                          
                          p_cFileData = ((VELRINIXListViewItem)(lvFileList.SelectedItems[0])).getFileData();
                          
                        }
                        else
                        {
                            
                            p_cFileData = m_p_cFileListFileData;
                            
                        }

                        // pasteInFileList receives only the destination; the entries to paste come
                        // from the form's own state.
                        lResult = pasteInFileList(p_cFileData);
                        if (0 != lResult)
                        {
                            goto INT_ERROR_1;
                        }
                        else
                        {
                        }
                    }
                    else
                    {
                    }

                    // Successful pastes, and pastes with nothing to paste, skip the error block.
                    goto INT_FINALIZE_1;
                    
                    // A failed paste shows the error and then calls activateSelf, as a failed drop
                    // does, before the close codes are checked.
                    INT_ERROR_1:
                    
                    if (9006U != ((uint)(lResult)) || 1 != *((byte*)(m_p_bForceLogout)))
                    {
                        
                        VELRINIXCommon.displayError((int)lResult);
                        
                        activateSelf();
                        
                    }
                    else
                    {
                    }

                    if (9006U == ((uint)(lResult)))
                    {
                        closeSelf(true, 5);
                    }
                    else if (1132U == ((uint)(lResult)))
                    {
                        closeSelf(true, 5);
                    }
                    else if (1133U == ((uint)(lResult)))
                    {
                        closeSelf(true, 5);
                    }
                    else
                    {
                    }

                    INT_FINALIZE_1:
                    ;
                    
                }
                
                /// <summary>
                /// Opens the screen for a new sync folder with code 83.
                /// </summary>
                public unsafe void tmiSyncFldNew_Click(object sender, System.EventArgs e)
                {
                    
                    int lResult = 0;
                    
                    // m_pointLocation is reset to the origin before the screen opens; the same
                    // reset comes before each of the other sync-folder screens and the auto-delete
                    // screen.
                    m_pointLocation = new Point(0, 0);
                    
                    // No list item is passed here, whereas Edit, Delete and Detail pass 84, 85 and
                    // 86 together with the first selected item.
                    lResult = openVELRINIXProM0000Screen(83, null);
                    // A non-zero result means the screen could not be shown, and it is reported
                    // through the error block.
                    if (0 != lResult)
                    {
                        goto INT_ERROR_1;
                    }
                    else
                    {
                    }
					
                    goto INT_FINALIZE_1;
                    
                    INT_ERROR_1:
                    
                    if (9006U != ((uint)(lResult)) || 1 != *((byte*)(m_p_bForceLogout)))
                    {
                        VELRINIXCommon.displayError((int)lResult);
                    }
                    else
                    {
                    }

                    if (9006U == ((uint)(lResult)))
                    {
                        closeSelf(true, 5);
                    }
                    else if (1132U == ((uint)(lResult)))
                    {
                        closeSelf(true, 5);
                    }
                    else if (1133U == ((uint)(lResult)))
                    {
                        closeSelf(true, 5);
                    }
                    else
                    {
                    }

                    INT_FINALIZE_1:
                    ;
                    
                }
                
                /// <summary>
                /// Opens the sync-folder edit screen for the first selected list item.
                /// </summary>
                public unsafe void tmiSyncFldEdit_Click(object sender, System.EventArgs e)
                {
                    
                    int lResult = 0;
                    
                    m_pointLocation = new Point(0, 0);

                    // SelectedItems[0] needs at least one selected item, because with none the
                    // indexer throws. The item must also be a VELRINIXListViewItem.
                    lResult = openVELRINIXProM0000Screen(84, (VELRINIXListViewItem)(lvFileList.SelectedItems[0]));
                    if (0 != lResult)
                    {
                        goto INT_ERROR_1;
                    }
                    else
                    {
                    }
					
                    goto INT_FINALIZE_1;
                    
                    // A failure reported by the screen goes through the usual display-and-close
                    // rule.
                    INT_ERROR_1:
                    
                    if (9006U != ((uint)(lResult)) || 1 != *((byte*)(m_p_bForceLogout)))
                    {
                        VELRINIXCommon.displayError((int)lResult);
                    }
                    else
                    {
                    }

                    if (9006U == ((uint)(lResult)))
                    {
                        closeSelf(true, 5);
                    }
                    else if (1132U == ((uint)(lResult)))
                    {
                        closeSelf(true, 5);
                    }
                    else if (1133U == ((uint)(lResult)))
                    {
                        closeSelf(true, 5);
                    }
                    else
                    {
                    }

                    INT_FINALIZE_1:
                    ;
                    
                }
                
                /// <summary>
                /// Opens the sync-folder delete screen with code 85 for the first selected item.
                /// </summary>
                public unsafe void tmiSyncFldDel_Click(object sender, System.EventArgs e)
                {
                    
                    int lResult = 0;
                    
                    m_pointLocation = new Point(0, 0);

                    // As with Edit, this needs a selected item and throws when the list has none.
                    lResult = openVELRINIXProM0000Screen(85, (VELRINIXListViewItem)(lvFileList.SelectedItems[0]));
                    if (0 != lResult)
                    {
                        goto INT_ERROR_1;
                    }
                    else
                    {
                    }
					
                    goto INT_FINALIZE_1;
                    
                    INT_ERROR_1:
                    
                    if (9006U != ((uint)(lResult)) || 1 != *((byte*)(m_p_bForceLogout)))
                    {
                        VELRINIXCommon.displayError((int)lResult);
                    }
                    else
                    {
                    }

                    if (9006U == ((uint)(lResult)))
                    {
                        closeSelf(true, 5);
                    }
                    else if (1132U == ((uint)(lResult)))
                    {
                        closeSelf(true, 5);
                    }
                    else if (1133U == ((uint)(lResult)))
                    {
                        closeSelf(true, 5);
                    }
                    else
                    {
                    }

                    INT_FINALIZE_1:
                    ;
                    
                }
                
                /// <summary>
                /// Opens the sync-folder detail screen with code 86 for the first selected item.
                /// </summary>
                public unsafe void tmiSyncFldDetail_Click(object sender, System.EventArgs e)
                {
                    
                    int lResult = 0;
                    
                    m_pointLocation = new Point(0, 0);

                    // The first selected item is cast to VELRINIXListViewItem before it is passed
                    // on, so the list must contain only that item type.
                    lResult = openVELRINIXProM0000Screen(86, (VELRINIXListViewItem)(lvFileList.SelectedItems[0]));
                    if (0 != lResult)
                    {
                        goto INT_ERROR_1;
                    }
                    else
                    {
                    }
					
                    goto INT_FINALIZE_1;
                    
                    INT_ERROR_1:
                    
                    if (9006U != ((uint)(lResult)) || 1 != *((byte*)(m_p_bForceLogout)))
                    {
                        VELRINIXCommon.displayError((int)lResult);
                    }
                    else
                    {
                    }

                    if (9006U == ((uint)(lResult)))
                    {
                        closeSelf(true, 5);
                    }
                    else if (1132U == ((uint)(lResult)))
                    {
                        closeSelf(true, 5);
                    }
                    else if (1133U == ((uint)(lResult)))
                    {
                        closeSelf(true, 5);
                    }
                    else
                    {
                    }

                    INT_FINALIZE_1:
                    ;
                    
                }
                
                /// <summary>
                /// Opens the auto-delete screen for the whole selection. No result is checked and
                /// no error is shown, unlike the other menu handlers.
                /// </summary>
                public void tmiAutoDeleteSetting_Click(object sender, System.EventArgs e)
                {
                    
                    m_pointLocation = new Point(0, 0);

                    int lResult = 0;

                    // With an empty selection nothing opens; otherwise the full SelectedItems
                    // collection is passed, not just the first item.
                    if (0 < lvFileList.SelectedItems.Count)
                    {
                        
                        openVELRINIXProN0160Screen(lvFileList.SelectedItems);
                        
                    }

                    lResult = 0;
                }
                
                /// <summary>
                /// Previews the selected list entry through previewInFileList.
                /// </summary>
                public unsafe void tmiPreview_Click(object sender, System.EventArgs e)
                {
                    
                    int lResult = 0;

                    // m_bIsOemPlanStorageOnly is passed along with the list, so the preview can
                    // depend on that setting.
                    lResult = previewInFileList(lvFileList, m_bIsOemPlanStorageOnly);
                    if (0 != lResult)
                    {
                        goto INT_ERROR_1;
                    }
                    else
                    {
                    }
                    
                    // On success the result is reset and the error block is skipped.
                    lResult = 0;
                    goto INT_FINALIZE_1;
                    
                    INT_ERROR_1:
                    
                    if (9006U != ((uint)(lResult)) || 1 != *((byte*)(m_p_bForceLogout)))
                    {
                        VELRINIXCommon.displayError((int)lResult);
                    }
                    else
                    {
                    }

                    if (9006U == ((uint)(lResult)))
                    {
                        closeSelf(true, 5);
                    }
                    else if (1132U == ((uint)(lResult)))
                    {
                        closeSelf(true, 5);
                    }
                    else if (1133U == ((uint)(lResult)))
                    {
                        closeSelf(true, 5);
                    }
                    else
                    {
                    }

                    INT_FINALIZE_1:
                    ;

                }
                
                /// <summary>
                /// Renames the selected entry through renameInFileList and reports any failure.
                /// </summary>
                public unsafe void tmiRename_Click(object sender, System.EventArgs e)
                {
                    
                    int lResult = 0;

                    // renameInFileList reads the selection from the list control passed in.
                    lResult = renameInFileList(lvFileList);
                    if (0 != lResult)
                    {
                        goto INT_ERROR_1;
                    }
                    else
                    {
                    }
                    
                    lResult = 0;
                    goto INT_FINALIZE_1;
                    
                    INT_ERROR_1:
                    
                    if (9006U != ((uint)(lResult)) || 1 != *((byte*)(m_p_bForceLogout)))
                    {
                        VELRINIXCommon.displayError((int)lResult);
                    }
                    else
                    {
                    }

                    if (9006U == ((uint)(lResult)))
                    {
                        closeSelf(true, 5);
                    }
                    else if (1132U == ((uint)(lResult)))
                    {
                        closeSelf(true, 5);
                    }
                    else if (1133U == ((uint)(lResult)))
                    {
                        closeSelf(true, 5);
                    }
                    else
                    {
                    }

                    INT_FINALIZE_1:
                    ;

                }
                
                /// <summary>
                /// Opens the tag settings for the selected entries.
                /// </summary>
                public unsafe void tmiTagSettings_Click(object sender, System.EventArgs e)
                {
                    
                    int lResult = 0;

                    // A non-zero result from tagSettingsInFileList is reported below.
                    lResult = tagSettingsInFileList(lvFileList);
                    if (0 != lResult)
                    {
                        goto INT_ERROR_1;
                    }
                    else
                    {
                    }
					
                    goto INT_FINALIZE_1;
                    
                    INT_ERROR_1:
                    
                    if (9006U != ((uint)(lResult)) || 1 != *((byte*)(m_p_bForceLogout)))
                    {
                        VELRINIXCommon.displayError((int)lResult);
                    }
                    else
                    {
                    }

                    if (9006U == ((uint)(lResult)))
                    {
                        closeSelf(true, 5);
                    }
                    else if (1132U == ((uint)(lResult)))
                    {
                        closeSelf(true, 5);
                    }
                    else if (1133U == ((uint)(lResult)))
                    {
                        closeSelf(true, 5);
                    }
                    else
                    {
                    }

                    INT_FINALIZE_1:
                    ;
                    
                }
                
                /// <summary>
                /// Deletes the selected list entries through deleteInFileList.
                /// </summary>
                public unsafe void tmiDelete_Click(object sender, System.EventArgs e)
                {
                    
                    int lResult = 0;

                    // The list control supplies the entries to delete; a failure is reported and
                    // may close the form.
                    lResult = deleteInFileList(lvFileList);
                    if (0 != lResult)
                    {
                        goto INT_ERROR_1;
                    }
                    else
                    {
                    }
					
                    goto INT_FINALIZE_1;
                    
                    INT_ERROR_1:
                    
                    if (9006U != ((uint)(lResult)) || 1 != *((byte*)(m_p_bForceLogout)))
                    {
                        VELRINIXCommon.displayError((int)lResult);
                    }
                    else
                    {
                    }

                    if (9006U == ((uint)(lResult)))
                    {
                        closeSelf(true, 5);
                    }
                    else if (1132U == ((uint)(lResult)))
                    {
                        closeSelf(true, 5);
                    }
                    else if (1133U == ((uint)(lResult)))
                    {
                        closeSelf(true, 5);
                    }
                    else
                    {
                    }

                    INT_FINALIZE_1:
                    ;

                }
                
                /// <summary>
                /// Downloads the selected entries.
                /// </summary>
                public unsafe void tmiDownload_Click(object sender, System.EventArgs e)
                {
                    
                    int lResult = 0;

                    // Besides the list, downloadInFileList also receives the listed folder's data
                    // m_p_cFileListFileData.
                    lResult = downloadInFileList(lvFileList, m_p_cFileListFileData);
                    if (0 != lResult)
                    {
                        goto INT_ERROR_1;
                    }
                    else
                    {
                    }
					
                    goto INT_FINALIZE_1;
                    
                    INT_ERROR_1:
                    
                    if (9006U != ((uint)(lResult)) || 1 != *((byte*)(m_p_bForceLogout)))
                    {
                        VELRINIXCommon.displayError((int)lResult);
                    }
                    else
                    {
                    }

                    if (9006U == ((uint)(lResult)))
                    {
                        closeSelf(true, 5);
                    }
                    else if (1132U == ((uint)(lResult)))
                    {
                        closeSelf(true, 5);
                    }
                    else if (1133U == ((uint)(lResult)))
                    {
                        closeSelf(true, 5);
                    }
                    else
                    {
                    }

                    INT_FINALIZE_1:
                    ;

                }
                
                /// <summary>
                /// Starts a generation download for the selected entries.
                /// </summary>
                public unsafe void tmiGenerationDownload_Click(object sender, System.EventArgs e)
                {
					
                    int lResult = 0;

                    // generationDownloadInFileList works on the list's selection; a non-zero
                    // result is reported.
                    lResult = generationDownloadInFileList(lvFileList);
                    if (0 != lResult)
                    {
                        goto INT_ERROR_1;
                    }
                    else
                    {
                    }
					
                    goto INT_FINALIZE_1;
                    
                    INT_ERROR_1:
                    
                    if (9006U != ((uint)(lResult)) || 1 != *((byte*)(m_p_bForceLogout)))
                    {
                        VELRINIXCommon.displayError((int)lResult);
                    }
                    else
                    {
                    }

                    if (9006U == ((uint)(lResult)))
                    {
                        closeSelf(true, 5);
                    }
                    else if (1132U == ((uint)(lResult)))
                    {
                        closeSelf(true, 5);
                    }
                    else if (1133U == ((uint)(lResult)))
                    {
                        closeSelf(true, 5);
                    }
                    else
                    {
                    }

                    INT_FINALIZE_1:
                    ;

                }
                
                /// <summary>
                /// Shows the properties of the selected list entry.
                /// </summary>
                public unsafe void tmiProperty_Click(object sender, System.EventArgs e)
                {
                    
                    int lResult = 0;

                    // propertyInFileList reads the selection from lvFileList.
                    lResult = propertyInFileList(lvFileList);
                    if (0 != lResult)
                    {
                        goto INT_ERROR_1;
                    }
                    else
                    {
                    }
					
                    goto INT_FINALIZE_1;
                    
                    INT_ERROR_1:
                    
                    if (9006U != ((uint)(lResult)) || 1 != *((byte*)(m_p_bForceLogout)))
                    {
                        VELRINIXCommon.displayError((int)lResult);
                    }
                    else
                    {
                    }

                    if (9006U == ((uint)(lResult)))
                    {
                        closeSelf(true, 5);
                    }
                    else if (1132U == ((uint)(lResult)))
                    {
                        closeSelf(true, 5);
                    }
                    else if (1133U == ((uint)(lResult)))
                    {
                        closeSelf(true, 5);
                    }
                    else
                    {
                    }

                    INT_FINALIZE_1:
                    ;
                    
                }
                
                /// <summary>
                /// Creates a new folder inside the folder currently listed.
                /// </summary>
                public unsafe void tmiCreateFolder_Click(object sender, System.EventArgs e)
                {
                    
                    int lResult = 0;

                    // The new folder goes under m_p_cFileListFileData, whatever is selected in the
                    // list.
                    lResult = createFolderInFileList(m_p_cFileListFileData);
                    if (0 != lResult)
                    {
                        goto INT_ERROR_1;
                    }
                    else
                    {
                    }
					
                    goto INT_FINALIZE_1;
                    
                    INT_ERROR_1:
                    
                    if (9006U != ((uint)(lResult)) || 1 != *((byte*)(m_p_bForceLogout)))
                    {
                        VELRINIXCommon.displayError((int)lResult);
                    }
                    else
                    {
                    }

                    if (9006U == ((uint)(lResult)))
                    {
                        closeSelf(true, 5);
                    }
                    else if (1132U == ((uint)(lResult)))
                    {
                        closeSelf(true, 5);
                    }
                    else if (1133U == ((uint)(lResult)))
                    {
                        closeSelf(true, 5);
                    }
                    else
                    {
                    }

                    INT_FINALIZE_1:
                    ;

                }
                
                /// <summary>
                /// Restores the selected list entries through restoreInFileList.
                /// </summary>
                public unsafe void tmiRestore_Click(object sender, System.EventArgs e)
                {
                    
                    int lResult = 0;

                    // A failed restore is reported through the usual error block.
                    lResult = restoreInFileList(lvFileList);
                    if (0 != lResult)
                    {
                        goto INT_ERROR_1;
                    }
                    else
                    {
                    }
					
                    goto INT_FINALIZE_1;
                    
                    INT_ERROR_1:
                    
                    if (9006U != ((uint)(lResult)) || 1 != *((byte*)(m_p_bForceLogout)))
                    {
                        VELRINIXCommon.displayError((int)lResult);
                    }
                    else
                    {
                    }

                    if (9006U == ((uint)(lResult)))
                    {
                        closeSelf(true, 5);
                    }
                    else if (1132U == ((uint)(lResult)))
                    {
                        closeSelf(true, 5);
                    }
                    else if (1133U == ((uint)(lResult)))
                    {
                        closeSelf(true, 5);
                    }
                    else
                    {
                    }

                    INT_FINALIZE_1:
                    ;

                }
                
                /// <summary>
                /// When the tree context menu closes, the selection is moved back to where it was
                /// before the right-click.
                /// </summary>
                public void cmsTreeRightClickMenu_Closed(object sender, System.Windows.Forms.ToolStripDropDownClosedEventArgs e)
                {
                    
                    int lVal;
                    
                    VELRINIXTreeView oTrv = null;

                    lVal = 0;

                    oTrv = null;
                    
                    // The loop visits the online tree at 0 and the protected-space tree at 1, with
                    // the same steps for each.
                    for (lVal = 0; 2 > lVal; lVal = lVal + 1)
                    {
                        
                        if (0 == lVal)
                        {
                            
                            oTrv = trvOnlineStorage;
                            
                        }
                        else if (1 == lVal)
                        {
                            
                            oTrv = trvSecuritySpace;
                            
                        }
                        else
                        {
                        }
                        
                        // Only a tree whose right-click node is set has had its selection moved by
                        // cmsTreeRightClickMenu_Opening, and only that tree is restored.
                        if (null != oTrv.getRightClickNode())
                        {
                            
                            // The selection is put back while the no-processing flag is still
                            // raised, so AfterSelect on the protected-space tree ignores the
                            // restore and lists nothing. The flag is lowered only after that.
                            oTrv.SelectedNode = oTrv.getEvacuationNode();
                            
                            if (0 == lVal)
                            {
                                
                                m_bOnlineStorageTreeNoProcessing = false;
                                
                            }
                            else if (1 == lVal)
                            {
                                
                                m_bSecuritySpaceTreeNoProcessing = false;
                                
                            }
                            else
                            {
                            }

                        }
                        else
                        {
                        }

                    }

                }
                
                /// <summary>
                /// Before the tree context menu appears, the node under the cursor is selected
                /// without listing it, and the menu is built for that node.
                /// </summary>
                public void cmsTreeRightClickMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
                {
                    
                    VELRINIXTreeView oTrv = null;
                    
                    VELRINIXTreeNode oTrn = null;
                    
                    Point oPoint;
                    
                    int lResult = 0;

                    oTrv = null;

                    oTrn = null;

                    oPoint = new Point(0, 0);

                    // The menu belongs to whichever tree has focus, checked with the online tree
                    // first; with neither tree focused, nothing is built.
                    if (trvOnlineStorage.Focused)
                    {
                        
                        oTrv = trvOnlineStorage;
                        
                    }
                    else if (trvSecuritySpace.Focused)
                    {
                        
                        oTrv = trvSecuritySpace;
                        
                    }
                    else
                    {
                    }
                    
                    if (null != oTrv)
                    {
                        
                        // The cursor's screen position is converted to the tree's client
                        // coordinates so that HitTest can find the node beneath it.
                        oPoint = oTrv.PointToClient(Control.MousePosition);
                        
                        // The hit node is cast directly to VELRINIXTreeNode, so a node of another
                        // type throws, while empty space gives null.
                        oTrn = (VELRINIXTreeNode)(oTrv.HitTest(oPoint).Node);
                        
                        if (null != oTrn)
                        {
                            
                            // The current selection is saved as the evacuation node before the
                            // tree moves, and the focused tree's flag is raised so that the move
                            // does not start a listing.
                            oTrv.setEvacuationNode((VELRINIXTreeNode)(oTrv.SelectedNode));
                            
                            if (trvOnlineStorage.Focused)
                            {
                                
                                m_bOnlineStorageTreeNoProcessing = true;

                            }
                            else if (trvSecuritySpace.Focused)
                            {
                                
                                m_bSecuritySpaceTreeNoProcessing = true;

                            }
                            else
                            {
                            }

                            // For example, with folder X listed, a right-click on Y selects Y
                            // without listing it; when the menu closes, Closed selects X again and
                            // lowers the flag.
                            oTrv.SelectedNode = oTrn;
                            
                            // The right-click node is the target of the tree copy, cut and paste
                            // items, and Closed checks it before restoring the selection.
                            oTrv.setRightClickNode(oTrn);

                        }
                        else
                        {
                        }

                        // The menu is built even when no node was hit; oTrn is then null.
                        makeTreeRightClickMenu(oTrv, oTrn, cmsTreeRightClickMenu, tmiTreeCopy, tmiTreeCut, tmiTreePaste);
                        
                    }
                    else
                    {
                    }
                    
                    lResult = 0;

                }
                
                /// <summary>
                /// Copies the right-clicked node of whichever tree has focus.
                /// </summary>
                public unsafe void tmiTreeCopy_Click(object sender, System.EventArgs e)
                {
                    
                    int lResult = 0;
                    
                    // As in the Opening handler, focus decides the tree. The action targets that
                    // tree's right-click node, not its selection, and with neither tree focused
                    // nothing runs.
                    if (trvOnlineStorage.Focused)
                    {
                        
                        lResult = copyInOnlineStorage(trvOnlineStorage, trvOnlineStorage.getRightClickNode());
                        if (0 != lResult)
                        {
                            goto INT_ERROR_1;
                        }
                        else
                        {
                        }

                    }
                    else if (trvSecuritySpace.Focused)
                    {
                        
                        lResult = copyInSecuritySpace(trvSecuritySpace, trvSecuritySpace.getRightClickNode());
                        if (0 != lResult)
                        {
                            goto INT_ERROR_1;
                        }
                        else
                        {
                        }

                    }
                    else
                    {
                    }
					
                    goto INT_FINALIZE_1;
                    
                    // A failed copy shows the error unless forced logout applies to 9006, and
                    // 9006, 1132 and 1133 call closeSelf(true, 5).
                    INT_ERROR_1:
                    
                    if (9006U != ((uint)(lResult)) || 1 != *((byte*)(m_p_bForceLogout)))
                    {
                        VELRINIXCommon.displayError((int)lResult);
                    }
                    else
                    {
                    }

                    if (9006U == ((uint)(lResult)))
                    {
                        closeSelf(true, 5);
                    }
                    else if (1132U == ((uint)(lResult)))
                    {
                        closeSelf(true, 5);
                    }
                    else if (1133U == ((uint)(lResult)))
                    {
                        closeSelf(true, 5);
                    }
                    else
                    {
                    }

                    INT_FINALIZE_1:
                    ;
                    
                }
                
                /// <summary>
                /// Cuts the right-clicked node of the focused tree.
                /// </summary>
                public unsafe void tmiTreeCut_Click(object sender, System.EventArgs e)
                {
                    
                    int lResult = 0;

                    // The online tree is checked first; each tree has its own cut method, and the
                    // right-click node saved when the menu opened is passed to it.
                    if (trvOnlineStorage.Focused)
                    {
                        
                        lResult = cutInOnlineStorage(trvOnlineStorage, trvOnlineStorage.getRightClickNode());
                        if (0 != lResult)
                        {
                            goto INT_ERROR_1;
                        }
                        else
                        {
                        }

                    }
                    else if (trvSecuritySpace.Focused)
                    {
                        
                        lResult = cutInSecuritySpace(trvSecuritySpace, trvSecuritySpace.getRightClickNode());
                        if (0 != lResult)
                        {
                            goto INT_ERROR_1;
                        }
                        else
                        {
                        }

                    }
                    else
                    {
                    }
					
                    goto INT_FINALIZE_1;
                    
                    // A non-zero result from either cut method is handled here.
                    INT_ERROR_1:
                    
                    if (9006U != ((uint)(lResult)) || 1 != *((byte*)(m_p_bForceLogout)))
                    {
                        VELRINIXCommon.displayError((int)lResult);
                    }
                    else
                    {
                    }

                    if (9006U == ((uint)(lResult)))
                    {
                        closeSelf(true, 5);
                    }
                    else if (1132U == ((uint)(lResult)))
                    {
                        closeSelf(true, 5);
                    }
                    else if (1133U == ((uint)(lResult)))
                    {
                        closeSelf(true, 5);
                    }
                    else
                    {
                    }

                    INT_FINALIZE_1:
                    ;
                    
                }
                
                /// <summary>
                /// Pastes onto the right-clicked node of the focused tree.
                /// </summary>
                public unsafe void tmiTreePaste_Click(object sender, System.EventArgs e)
                {
                    
                    int lResult = 0;

                    // The paste target is the node right-clicked when the menu opened, not the
                    // folder the list shows.
                    if (trvOnlineStorage.Focused)
                    {
                        
                        lResult = pasteInOnlineStorage(trvOnlineStorage, trvOnlineStorage.getRightClickNode());
                        if (0 != lResult)
                        {
                            goto INT_ERROR_1;
                        }
                        else
                        {
                        }

                    }
                    else if (trvSecuritySpace.Focused)
                    {
                        
                        lResult = pasteInSecuritySpace(trvSecuritySpace, trvSecuritySpace.getRightClickNode());
                        if (0 != lResult)
                        {
                            goto INT_ERROR_1;
                        }
                        else
                        {
                        }

                    }
                    else
                    {
                    }
					
                    goto INT_FINALIZE_1;
                    
                    // Failures from either paste method go through the same display-and-close rule
                    // as the other tree actions.
                    INT_ERROR_1:
                    
                    if (9006U != ((uint)(lResult)) || 1 != *((byte*)(m_p_bForceLogout)))
                    {
                        VELRINIXCommon.displayError((int)lResult);
                    }
                    else
                    {
                    }

                    if (9006U == ((uint)(lResult)))
                    {
                        closeSelf(true, 5);
                    }
                    else if (1132U == ((uint)(lResult)))
                    {
                        closeSelf(true, 5);
                    }
                    else if (1133U == ((uint)(lResult)))
                    {
                        closeSelf(true, 5);
                    }
                    else
                    {
                    }

                    INT_FINALIZE_1:
                    ;
                    
                }
}
}
