namespace VELRINIX {
    partial class FBSPROP0071_EmployeeInfo {
        private System.ComponentModel.IContainer components;

        private FBSPROP0071_SelfInfo si;
        private FBSPROP0071_FamilyInfo fi;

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
            this.si = new FBSPROP0071_SelfInfo();
            this.fi = new FBSPROP0071_FamilyInfo();
            this.SuspendLayout();
            //
            // si
            //
            this.si.BackColor = global::System.Drawing.Color.Transparent;
            this.si.Location = new global::System.Drawing.Point(0, 0);
            this.si.Name = "si";
            this.si.Size = new global::System.Drawing.Size(770, 394);
            this.si.TabIndex = 0;
            //
            // fi
            //
            this.fi.BackColor = global::System.Drawing.Color.Transparent;
            this.fi.Location = new global::System.Drawing.Point(0, 394);
            this.fi.Name = "fi";
            this.fi.Size = new global::System.Drawing.Size(770, 140);
            this.fi.TabIndex = 1;
            //
            // FBSPROP0071_EmployeeInfo
            //
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = global::System.Drawing.Color.White;
            this.Controls.Add(this.fi);
            this.Controls.Add(this.si);
            this.Name = "FBSPROP0071_EmployeeInfo";
            this.Size = new global::System.Drawing.Size(633, 409);
            this.ResumeLayout(false);

            #endregion
        }
    }
}
