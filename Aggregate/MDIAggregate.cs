/*
 * An MDI container that hosts a given child form and animates itself up from under an owner
 * window, then shows as a modal dialog. BeginForm makes the child an MDI child of this form,
 * collapses this form to zero height and opacity at the owner's bottom edge, and calls ShowDialog.
 * The Shown handler grows the form upward over the owner's bounds in 1.5 seconds. If IsContinue is
 * true, it then resizes the form to 800×600 in half a second. Only after that is a minimum size
 * set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using App.Lib;
using System.Diagnostics; namespace App.Aggregate {
  public class MDIAggregate : App.BaseForm {
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.ToolTip toolTip;
    public MDIAggregate() {
      InitializeComponent();
      // Starts false, so the second resize phase runs only if a caller sets IsContinue before the
      // form is shown.
      this.IsContinue = false;

      this.Text = String.Format("參照JSD Computer 正統性查詢與稅籍初查-大型企業查詢(Ver.{0})", Application.ProductVersion);
      this.menuStrip.Visible = true;
      this.menuBase.Visible = false;
      this.statusStrip.Visible = true;
      this.menuFile.Visible = true;
      this.menuFileClose.Visible = true;
      this.menuHelp.Visible = false;
      this.menuFileClose.Click += new EventHandler(menuFileClose_Click);
    }
    private System.Windows.Forms.Form ownerWindow;
    private bool isContinue;
    private System.Windows.Forms.Form OwnerWindow {
      get {
         return this.ownerWindow;
      }
      set {
         this.ownerWindow = value;
      }
    }
    public bool IsContinue { 
      get {
         return this.isContinue;
      }
      set { 
         this.isContinue = value; 
      }
    } 
    void menuFileClose_Click(object sender, EventArgs e) {
      this.Close();
    }
    /// <summary>
    /// The order matters because the Shown handler reads OwnerWindow, so the owner must be set
    /// before ShowDialog. ShowDialog blocks the caller until this form closes.
    /// </summary>
    public void BeginForm(System.Windows.Forms.Form ownerForm, System.Windows.Forms.Form mainForm) {
      this.OwnerWindow = ownerForm;
      mainForm.MdiParent = this;
      mainForm.Show();

      // Zero opacity and height hide the form until Shown animates it up from the owner's bottom
      // edge.
      this.Opacity = 0;
      this.Height = 0;
      this.Width = this.OwnerWindow.Width;
      this.Location = new System.Drawing.Point(this.OwnerWindow.Location.X, this.OwnerWindow.Location.Y + this.OwnerWindow.Height);

      this.ShowDialog(ownerForm);
    }
    /// <summary>
    /// Runs on the UI thread, so each frame calls Refresh and sleeps 5 ms instead of yielding to
    /// the message loop.
    /// </summary>
    private void MDIAggregate_Shown(object sender, EventArgs e) {
      Stopwatch stopwatch = new Stopwatch(); double elapsed = 0;
      double targetWidth = this.OwnerWindow.Width, targetHeight = this.OwnerWindow.Height;
      //Height
      this.Location = new System.Drawing.Point(this.OwnerWindow.Location.X,
                       this.OwnerWindow.Location.Y + this.OwnerWindow.Height);
      this.Height = 0;
      this.Width = this.OwnerWindow.Width;
      this.Refresh(); Thread.Sleep(5);
      stopwatch.Start();
      while (true) {
        elapsed = stopwatch.ElapsedMilliseconds;
        if (elapsed > 1500) {
          break;
        }
        this.Height = (int)App.Lib.AppLibrary.GetDeceleration(0, targetHeight, elapsed, 1500);
        if (this.Height < this.OwnerWindow.Height) {
          // Opacity follows the height ratio, and the top moves up so the bottom edge stays at the
          // owner's bottom. For example, owner height 600 and current height 300 give opacity 0.5
          // and a top at owner.Y + 300.
          this.Opacity = (double)this.Height / this.OwnerWindow.Height;
          this.Location = new System.Drawing.Point(this.OwnerWindow.Location.X,
                           this.OwnerWindow.Location.Y + this.OwnerWindow.Height - this.Height);

          this.Refresh(); Thread.Sleep(5);
        }
      }
      // The last frame may stop short of the target, or reach it with the opacity and position of
      // the frame before, so snap to the owner's bounds, opacity and window state.
      this.Opacity = 1;
      this.Location = new System.Drawing.Point(this.OwnerWindow.Location.X, this.OwnerWindow.Location.Y);
      this.Height = this.OwnerWindow.Height;
      this.WindowState = this.OwnerWindow.WindowState;
      this.Refresh();
      if (this.IsContinue) {
        stopwatch.Reset(); stopwatch.Start();
        double startWidth = this.Width, startHeight = this.Height;
        targetWidth = 800; targetHeight = 600;
        while (true) {
          elapsed = stopwatch.ElapsedMilliseconds;
          if (elapsed > 500) {
            break;
          }
          this.Width = (int)AppLibrary.GetDeceleration(startWidth, targetWidth, elapsed, 500);
          this.Height = (int)AppLibrary.GetDeceleration(startHeight, targetHeight, elapsed, 500);
          this.Refresh(); Thread.Sleep(5);
        }
        // Snaps to 800×600 at the owner's corner only when the last frame left either side short.
        if (this.Height < 600 || this.Width < 800) {
          this.Location = new System.Drawing.Point(this.OwnerWindow.Location.X, this.OwnerWindow.Location.Y);
          this.Height = 600;
          this.Width = 800;
          this.Refresh();
        }
      }
      // Set only after the animation, because the frames pass through sizes down to zero height.
      this.MinimumSize = new System.Drawing.Size(800, 600);
      stopwatch.Stop();
    }

    /// <summary>
    /// components owns the tool tip created in InitializeComponent.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (disposing && components != null) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form 設計工具產生的程式碼

    /// <summary>
    /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器
    /// 修改這個方法的內容。
    /// </summary>
    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MDIAggregate));
      this.toolTip = new System.Windows.Forms.ToolTip(this.components);
      this.SuspendLayout();
      // 
      // MDIAggregate
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(1008, 730);
      this.DoubleBuffered = true;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.IsMdiContainer = true;
      this.MinimumSize = new System.Drawing.Size(0, 0);
      this.Name = "MDIAggregate";
      this.Text = "匯總清單";
      this.Shown += new System.EventHandler(this.MDIAggregate_Shown);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion
  }
}
