// Stand-in for the platform (Silverlight for Windows Phone): the XAML loader behind
// Application.LoadComponent. It builds one stand-in object per element, registers x:Name for
// FindName, wires event attributes to the root object's methods, sets the plain properties that
// the stand-in types have, records {Binding Name} for the DataContext and skips everything else
// (attached properties, other markup extensions, properties the stand-in does not have).
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace System.Windows
{
    internal static class XamlLoader
    {
        internal static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2006/xaml";
        private const string Presentation = "http://schemas.microsoft.com/winfx/2006/xaml/presentation";

        /// <summary>
        /// The markup embedded in assembly under name, or null where there is none.
        /// </summary>
        internal static XElement Read(Assembly assembly, string name)
        {
            using (Stream stream = assembly.GetManifestResourceStream(name))
                return stream == null ? null : XDocument.Load(stream).Root;
        }

        internal static void Load(object root, XElement markup)
        {
            Fill(root, markup, root);
        }

        /// <summary>
        /// Creates the element that markup describes; names go to root's, or with no root to its own.
        /// </summary>
        internal static object Create(XElement markup, object root)
        {
            object element = Activator.CreateInstance(ResolveType(markup.Name));
            Fill(element, markup, root ?? element);
            return element;
        }

        private static Type ResolveType(XName name)
        {
            string[] namespaces = name.NamespaceName == Presentation
                ? new[] { "System.Windows.Controls", "System.Windows" }
                : new[] { name.NamespaceName.Split(';')[0].Replace("clr-namespace:", "") };
            foreach (string ns in namespaces)
                foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
                {
                    Type type = assembly.GetType(ns + "." + name.LocalName);
                    if (type != null)
                        return type;
                }
            throw new InvalidOperationException("No stand-in type for the element " + name);
        }

        private static void Fill(object target, XElement markup, object root)
        {
            foreach (XAttribute attribute in markup.Attributes())
            {
                if (attribute.Name == X + "Name")
                {
                    if (target is FrameworkElement named)
                        named.Name = attribute.Value;
                    if (root is FrameworkElement scope)
                        scope.names[attribute.Value] = target;
                }
                else if (!attribute.IsNamespaceDeclaration && attribute.Name.Namespace == XNamespace.None
                         && !attribute.Name.LocalName.Contains('.'))
                    SetAttribute(target, attribute.Name.LocalName, attribute.Value, root);
            }
            foreach (XElement child in markup.Elements())
            {
                if (child.Name.LocalName.Contains('.'))
                    SetPropertyElement(target, child, root);
                else
                    AddChild(target, Create(child, root));
            }
        }

        private static void SetAttribute(object target, string name, string value, object root)
        {
            EventInfo handler = target.GetType().GetEvent(name);
            if (handler != null)
            {
                MethodInfo method = root.GetType().GetMethod(value, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                handler.AddEventHandler(target, Delegate.CreateDelegate(handler.EventHandlerType, root, method));
                return;
            }
            PropertyInfo property = target.GetType().GetProperty(name);
            if (property == null || !property.CanWrite)
                return;
            Type type = property.PropertyType;
            if (value.StartsWith("{Binding ", StringComparison.Ordinal) && target is FrameworkElement bound)
                bound.bindings.Add((property, value.Substring("{Binding ".Length).TrimEnd('}').Trim()));
            else if (value.StartsWith("{", StringComparison.Ordinal))
                return;
            else if (type == typeof(string) || type == typeof(object))
                property.SetValue(target, value);
            else if (type == typeof(bool))
                property.SetValue(target, bool.Parse(value));
            else if (type.IsEnum)
                property.SetValue(target, Enum.Parse(type, value));
            else if (type == typeof(Uri))
                property.SetValue(target, new Uri(value, UriKind.RelativeOrAbsolute));
        }

        /// <summary>
        /// A property element fills the collection the property holds, or sets the property; one
        /// that the stand-in type doesn't have is skipped with all it holds.
        /// </summary>
        private static void SetPropertyElement(object target, XElement markup, object root)
        {
            string name = markup.Name.LocalName.Substring(markup.Name.LocalName.LastIndexOf('.') + 1);
            PropertyInfo property = target.GetType().GetProperty(name);
            if (property == null)
                return;
            if (property.PropertyType == typeof(DataTemplate))
                property.SetValue(target, new DataTemplate { Markup = markup.Elements().First().Elements().First() });
            else if (property.GetValue(target) is IList list)
                foreach (XElement child in markup.Elements())
                    list.Add(Create(child, root));
            else
                property.SetValue(target, Create(markup.Elements().First(), root));
        }

        private static void AddChild(object target, object child)
        {
            foreach (string name in new[] { "Children", "Items", "Buttons" })
                if (target.GetType().GetProperty(name)?.GetValue(target) is IList list)
                {
                    list.Add(child);
                    return;
                }
            target.GetType().GetProperty("Content").SetValue(target, child);
        }
    }
}
