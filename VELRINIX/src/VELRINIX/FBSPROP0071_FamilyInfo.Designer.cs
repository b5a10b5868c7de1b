namespace VELRINIX {
    partial class FBSPROP0071_FamilyInfo {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label lblFamilyCountValue;
        private System.Windows.Forms.Label lblFamilyCount;
        private System.Windows.Forms.PictureBox picLine1;
        private System.Windows.Forms.Label lblTitle;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                try {
                    if (components != null) {
                        ((global::System.IDisposable)(components)).Dispose();
                    }
                }
                finally {
                    base.Dispose(true);
                }
            }
            else {
                base.Dispose(false);
            }
        }

        #region コンポーネント デザイナで生成されたコード

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(global::VELRINIX.FBSPROP0071_FamilyInfo));
            this.lblFamilyCountValue = new System.Windows.Forms.Label();
            this.lblFamilyCount = new System.Windows.Forms.Label();
            this.picLine1 = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picLine1)).BeginInit();
            this.SuspendLayout();
            //
            // lblFamilyCountValue
            //
            this.lblFamilyCountValue.AutoSize = true;
            this.lblFamilyCountValue.BackColor = global::System.Drawing.Color.Transparent;
            this.lblFamilyCountValue.Location = new global::System.Drawing.Point(161, 52);
            this.lblFamilyCountValue.Name = "lblFamilyCountValue";
            this.lblFamilyCountValue.Size = new global::System.Drawing.Size(73, 12);
            this.lblFamilyCountValue.TabIndex = 2;
            this.lblFamilyCountValue.Text = "10人";
            this.lblFamilyCountValue.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lblFamilyCount
            //
            this.lblFamilyCount.AutoSize = true;
            this.lblFamilyCount.BackColor = global::System.Drawing.Color.Transparent;
            this.lblFamilyCount.Location = new global::System.Drawing.Point(33, 52);
            this.lblFamilyCount.Name = "lblFamilyCount";
            this.lblFamilyCount.Size = new global::System.Drawing.Size(53, 12);
            this.lblFamilyCount.TabIndex = 1;
            this.lblFamilyCount.Text = "扶養家族";
            this.lblFamilyCount.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            //
            // picLine1
            //
            this.picLine1.BackColor = global::System.Drawing.Color.Transparent;
            this.picLine1.Image = ((global::System.Drawing.Image)(resources.GetObject("picLine1.Image")));
            this.picLine1.Location = new global::System.Drawing.Point(10, 38);
            this.picLine1.Name = "picLine1";
            this.picLine1.Size = new global::System.Drawing.Size(750, 2);
            this.picLine1.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picLine1.TabIndex = 153;
            this.picLine1.TabStop = false;
            //
            // lblTitle
            //
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = global::System.Drawing.Color.Transparent;
            this.lblTitle.Font = new global::System.Drawing.Font("MS UI Gothic", 9F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle.Location = new global::System.Drawing.Point(16, 16);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new global::System.Drawing.Size(57, 12);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "家族情報";
            this.lblTitle.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            //
            // FBSPROP0071_FamilyInfo
            //
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = global::System.Drawing.Color.Transparent;
            this.Controls.Add(this.lblFamilyCountValue);
            this.Controls.Add(this.lblFamilyCount);
            this.Controls.Add(this.picLine1);
            this.Controls.Add(this.lblTitle);
            this.Name = "FBSPROP0071_FamilyInfo";
            this.Size = new global::System.Drawing.Size(770, 140);
            ((System.ComponentModel.ISupportInitialize)(this.picLine1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

            #endregion
        }
    }
}
