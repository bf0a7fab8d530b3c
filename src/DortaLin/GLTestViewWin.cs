/*
 * Shows a GL view in a form. InitializeComponent lays out a container panel and a usage label from
 * resources, then InitializeCustomComponent adds a BridaTixGLViewWin sized to that container. The
 * capability methods forward straight to the native module.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DortaLin 
{
	public class GLTestViewWin : System.Windows.Forms.Form
	{
		private BridaTixGLViewWin GLPanel;

		private System.Windows.Forms.Panel GLPanelContainer;
		private System.Windows.Forms.Label UsageLabel;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components;

		public GLTestViewWin() : base()
		{
			try
			{
				InitializeComponent();
				// Must run after InitializeComponent, since it reads GLPanelContainer's size and
				// adds the view to that container's controls.
				InitializeCustomComponent();
			}
			catch
			{
				base.Dispose(true);
				throw;
			}
		}

		private void DisposeComponents()
		{
			if (components != null)
			{
				components.Dispose();
			}
		}

		private void InitializeCustomComponent() 
		{
			GLPanel = new BridaTixGLViewWin();
			GLPanel.Name = "GLPanel";
			GLPanel.Location = new Point(0,0);
			GLPanel.Size = new System.Drawing.Size(GLPanelContainer.Width, GLPanelContainer.Height);
			GLPanel.TabIndex = 0;
			GLPanel.BackColor = System.Drawing.Color.FromArgb(0, 255, 255);
			GLPanelContainer.Controls.Add(GLPanel);
		}

#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GLTestViewWin));
			this.GLPanelContainer = new System.Windows.Forms.Panel();
			this.UsageLabel = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// GLPanelContainer
			// 
			resources.ApplyResources(this.GLPanelContainer, "GLPanelContainer");
			this.GLPanelContainer.Name = "GLPanelContainer";
			// 
			// UsageLabel
			// 
			resources.ApplyResources(this.UsageLabel, "UsageLabel");
			this.UsageLabel.Name = "UsageLabel";
			// 
			// GLTestViewWin
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.UsageLabel);
			this.Controls.Add(GLPanelContainer);
			this.Name = "GLTestViewWin";
			this.ShowInTaskbar = false;
			this.ResumeLayout(false);
		}

#endregion

		public bool SupportsOpenGL15()
		{
			return Module1.SupportsOpenGL15();
		}

		public bool SupportsShaders()
		{
			return Module1.SupportsShaders();
		}

		public bool SupportsFramebufferObjects()
		{
			return Module1.SupportsFramebufferObjects();
		}

		public int GetTextureUnitCount()
		{
			return Module1.GetTextureUnitCount();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Components are disposed inside a try, so base.Dispose, which also disposes child
			// controls such as the GL view, still runs if that step fails.
			if (disposing)
			{
				try
				{
					DisposeComponents();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
				base.Dispose(false);
		}
	}
}
