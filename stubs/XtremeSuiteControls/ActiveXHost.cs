// Stand-in for the Windows ActiveX runtime's part of AxHost: Mono creates no ActiveX object and connects no
// event sink, so a program calls ActiveXHost.Attach(control) once, where on Windows the control would be created.

namespace XtremeSuiteControls
{
    using System;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public static class ActiveXHost
    {
        /// <summary>
        /// Creates the object of the control's CLSID, hands it to the control and connects the control's event sink to it.
        /// </summary>
        public static void Attach(AxHost control)
        {
            AxHost.ClsidAttribute clsid = (AxHost.ClsidAttribute)Attribute.GetCustomAttribute(control.GetType(), typeof(AxHost.ClsidAttribute));
            Guid guid = new Guid(clsid.Value);
            Type objectType = typeof(ActiveXHost).Assembly.GetTypes().FirstOrDefault(
                t => t.IsClass && t.IsDefined(typeof(GuidAttribute), false) && t.GUID == guid);
            if (objectType == null)
            {
                throw new COMException("Class not registered: " + clsid.Value, unchecked((int)0x80040154));
            }
            object ocx = Activator.CreateInstance(objectType);

            // What AxHost does once the object is created: GetOcx() returns it, then AttachInterfaces.
            typeof(AxHost).GetField("instance", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(control, ocx);
            typeof(AxHost).GetMethod("AttachInterfaces", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, null);

            // The connection point: the sink class of the control's assembly that implements the object's event interface.
            MethodInfo advise = objectType.GetMethod("Advise");
            Type eventInterface = advise.GetParameters()[0].ParameterType;
            Type sinkType = control.GetType().Assembly.GetTypes().First(t => t.IsClass && eventInterface.IsAssignableFrom(t));
            advise.Invoke(ocx, new[] { Activator.CreateInstance(sinkType, control) });
        }
    }
}
