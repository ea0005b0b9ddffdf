// Stand-in for SharePoint's features and their activation: plain in-memory objects, not the real
// product. Activation reads the feature's Feature.xml and element manifests as SharePoint does.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using Microsoft.SharePoint.Utilities;

namespace Microsoft.SharePoint
{
    public class SPFeatureProperty
    {
        public SPFeatureProperty(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; private set; }
        public string Value { get; set; }
    }

    public class SPFeaturePropertyCollection
    {
        readonly Dictionary<string, SPFeatureProperty> properties = new Dictionary<string, SPFeatureProperty>();

        /// <summary>The property of that name, or null when there is none.</summary>
        public SPFeatureProperty this[string name]
        {
            get
            {
                SPFeatureProperty property;
                return properties.TryGetValue(name, out property) ? property : null;
            }
        }

        public void Add(SPFeatureProperty property)
        {
            properties.Add(property.Name, property);
        }

        public void Delete(string propertyName)
        {
            properties.Remove(propertyName);
        }

        // Properties are kept in memory as they are set, so there is nothing more to save.
        public void Update()
        {
        }
    }

    public class SPFeature
    {
        public SPFeature(object parent)
        {
            Parent = parent;
            Properties = new SPFeaturePropertyCollection();
        }

        /// <summary>The site, web or other object that the feature is active on.</summary>
        public object Parent { get; private set; }
        public SPFeaturePropertyCollection Properties { get; private set; }
    }

    public class SPFeatureReceiverProperties
    {
        public SPFeature Feature { get; set; }
    }

    public abstract class SPFeatureReceiver
    {
        public abstract void FeatureActivated(SPFeatureReceiverProperties properties);
        public abstract void FeatureDeactivating(SPFeatureReceiverProperties properties);
        public abstract void FeatureInstalled(SPFeatureReceiverProperties properties);
        public abstract void FeatureUninstalling(SPFeatureReceiverProperties properties);
    }

    public class SPFeatureCollection
    {
        static readonly XNamespace ns = "http://schemas.microsoft.com/sharepoint/";
        readonly SPSite site;
        readonly Dictionary<Guid, SPFeature> active = new Dictionary<Guid, SPFeature>();

        internal SPFeatureCollection(SPSite site)
        {
            this.site = site;
        }

        /// <summary>The active feature with that Id, or null when it is not active.</summary>
        public SPFeature this[Guid featureId]
        {
            get
            {
                SPFeature feature;
                return active.TryGetValue(featureId, out feature) ? feature : null;
            }
        }

        /// <summary>
        /// Activates the feature whose Feature.xml under TEMPLATE/FEATURES has that Id: its
        /// properties, its elements, then its receiver's FeatureActivated.
        /// </summary>
        public SPFeature Add(Guid featureId)
        {
            string features = SPUtility.GetGenericSetupPath(Path.Combine("TEMPLATE", "FEATURES"));
            foreach (string path in Directory.GetFiles(features, "Feature.xml", SearchOption.AllDirectories))
            {
                XElement definition = XElement.Load(path);
                if (new Guid((string)definition.Attribute("Id")) != featureId)
                    continue;

                SPFeature feature = new SPFeature(site);
                foreach (XElement property in definition.Descendants(ns + "Property"))
                    feature.Properties.Add(new SPFeatureProperty((string)property.Attribute("Key"), (string)property.Attribute("Value")));
                // A feature that is already active is activated again here and replaces the
                // earlier object. SharePoint's Add throws for an active feature unless force is
                // given.
                active[featureId] = feature;

                foreach (XElement manifest in definition.Descendants(ns + "ElementManifest"))
                    AddElements(XElement.Load(Path.Combine(Path.GetDirectoryName(path), (string)manifest.Attribute("Location"))));

                string receiverClass = (string)definition.Attribute("ReceiverClass");
                if (receiverClass != null)
                {
                    Type type = Type.GetType(receiverClass + ", " + (string)definition.Attribute("ReceiverAssembly"), true);
                    SPFeatureReceiver receiver = (SPFeatureReceiver)Activator.CreateInstance(type);
                    // This stub never calls FeatureInstalled, whereas SharePoint calls it when the
                    // feature is installed.
                    receiver.FeatureActivated(new SPFeatureReceiverProperties { Feature = feature });
                }
                return feature;
            }
            throw new InvalidOperationException("Feature '" + featureId + "' is not installed in this farm.");
        }

        // Site columns go to the root web, list receivers and delegate controls to the site.
        void AddElements(XElement elements)
        {
            SPWeb web = site.OpenWeb();
            foreach (XElement field in elements.Elements(ns + "Field"))
            {
                web.Fields.Add(new SPField(new Guid((string)field.Attribute("ID")), (string)field.Attribute("Name"),
                    (string)field.Attribute("DisplayName"), (SPFieldType)Enum.Parse(typeof(SPFieldType), (string)field.Attribute("Type"))));
            }
            foreach (XElement receivers in elements.Elements(ns + "Receivers"))
            {
                foreach (XElement receiver in receivers.Elements(ns + "Receiver"))
                {
                    site.Receivers.Add(((int)receivers.Attribute("ListTemplateId"),
                        (SPEventReceiverType)Enum.Parse(typeof(SPEventReceiverType), (string)receiver.Element(ns + "Type")),
                        Type.GetType((string)receiver.Element(ns + "Class") + ", " + (string)receiver.Element(ns + "Assembly"), true)));
                }
            }
            foreach (XElement control in elements.Elements(ns + "Control"))
            {
                site.Controls.Add(((string)control.Attribute("Id"),
                    Type.GetType((string)control.Attribute("ControlClass") + ", " + (string)control.Attribute("ControlAssembly"), true)));
            }
        }
    }
}
