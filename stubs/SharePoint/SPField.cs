// Stand-in for SharePoint's fields (columns): plain in-memory objects, not the real product.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.SharePoint
{
    /// <summary>
    /// Six members numbered 0 to 5, unlike SharePoint's SPFieldType, which has many more and
    /// numbers these ones differently, so int casts give other results.
    /// </summary>
    public enum SPFieldType
    {
        Text,
        Note,
        DateTime,
        Computed,
        User,
        ContentTypeId
    }

    public class SPField
    {
        internal SPField(Guid id, string internalName, string title, SPFieldType type)
        {
            Id = id;
            InternalName = internalName;
            Title = title;
            Type = type;
        }

        public Guid Id { get; private set; }
        public string InternalName { get; private set; }
        public string Title { get; private set; }
        public SPFieldType Type { get; private set; }
    }

    public class SPFieldCollection : IEnumerable
    {
        readonly List<SPField> fields = new List<SPField>();

        SPField Find(string name)
        {
            return fields.Find(f => f.Title == name) ?? fields.Find(f => f.InternalName == name);
        }

        /// <summary>True when a field has that title or internal name.</summary>
        public bool ContainsField(string fieldName)
        {
            return Find(fieldName) != null;
        }

        /// <summary>The field with that title or internal name; an unknown one throws.</summary>
        public SPField GetField(string strName)
        {
            SPField field = Find(strName);
            if (field == null)
                throw new ArgumentException("Value does not fall within the expected range.", strName);
            return field;
        }

        internal SPField GetField(Guid id)
        {
            SPField field = fields.Find(f => f.Id == id);
            if (field == null)
                throw new ArgumentException("Value does not fall within the expected range.", id.ToString());
            return field;
        }

        public string Add(SPField field)
        {
            fields.Add(field);
            return field.InternalName;
        }

        public IEnumerator GetEnumerator()
        {
            return fields.ToArray().GetEnumerator();
        }
    }
}
