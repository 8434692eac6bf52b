namespace Microsoft.Web.VE
{
    using System;
    using System.Web.UI;
    using System.Reflection;

    public class DPage : Page
    {
        private Assembly ass;

        public DPage()
        {
            // Throws if Flight102 cannot be resolved, so the page fails to construct.
            ass = Assembly.Load("Flight102");
        }

        protected override void OnInit(EventArgs e)
        {
            Type t = typeof(Flight102.WebForm1);
            Flight102.WebForm1 page = new Flight102.WebForm1();

            object obj = Activator.CreateInstance(t);

            MethodInfo mi = t.GetMethod("Test");
            // Test must be public and take no parameters, since no arguments are passed.
            mi.Invoke(obj, null);
            base.OnInit(e);
        }
    }
}
