/*
 * Defines message types: an abstract base with a protected constructor, a generic single-item
 * message, and a list message whose items come from the listElement attribute of each XML element,
 * converted to T.
 */
using System;
using System.Collections.Generic;
using DormeNex.SDS2.Database;

namespace DormeNex.SDS2.HybridPlugins.Communication
{
    public abstract class Message
    {
        protected Message()
        {
        }
    }

    public class ListMessage<T> : Message
    {
        public ListMessage(Job job, System.Xml.XmlNodeList xmlItems)
        {
            using var transaction = new ReadOnlyTransaction(job, false);

            var items = new List<T>();

            foreach (var node in xmlItems)
            {
                if (node is System.Xml.XmlElement xmlElement)
                {
                    var listElement = xmlElement.GetAttribute("listElement");
                    // Nodes that are not elements are skipped; a value Convert.ChangeType cannot
                    // turn into T throws, and no message is built.
                    items.Add((T)Convert.ChangeType(listElement, typeof(T)));
                }
            }

            Items = items;
        }

        public List<T> Items { get; set; }
        public bool IsEmpty => Items.Count == 0;
    }

    public class Message<T> : Message
    {
        public T Item { get; set; }
    }
}
