namespace Microsoft.Web.UI.Framework.Template
{
	using System;
	using System.Web.UI;

	/// <summary>
	///		Renders the user control named by TemplateFile in its own place; each ContentRegion
	///		inside the DynaPage fills the template's ContentRegion of the same ID.
	/// </summary>
	public class DynaPage : Control
	{
		private string templateFile;
		private Control template;

		public string TemplateFile
		{
			get { return templateFile; }
			set
			{
				// A template already loaded gives way to the new file.
				if (null != template)
					Controls.Remove(template);
				template = null;
				templateFile = value;
			}
		}

		/// <summary>
		///		The template, loaded when first read.
		/// </summary>
		public Control Template
		{
			get
			{
				if (null == template)
				{
					template = Page.LoadControl(templateFile);
					Controls.Add(template);
				}
				return template;
			}
		}

		// Loaded here at the latest, so that postback events reach the template's controls.
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			Control loaded = Template;
			foreach (Control child in Controls)
			{
				ContentRegion region = child as ContentRegion;
				if (null == region)
					continue;
				ContentRegion target = loaded.FindControl(region.ID) as ContentRegion;
				if (null == target)
					continue;
				target.Controls.Clear();
				while (region.Controls.Count > 0)
					target.Controls.Add(region.Controls[0]);
			}
		}

		protected override void Render(HtmlTextWriter writer)
		{
			Template.RenderControl(writer);
		}
	}
}
