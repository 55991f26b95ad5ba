// Stand-in for the CyleNo cloud service (see Program.cs): one generic in-memory store for the
// regular resources. Each item has a scope (team slug, "content" or ""), a resource name, an id,
// an optional parent, its JSON and, for files, its bytes.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;

namespace CyleNo.StandIn
{
    public class Item
    {
        public string Scope { get; set; }
        public string Resource { get; set; }
        public Guid Id { get; set; }
        public Guid? Parent { get; set; }
        public JsonObject Json { get; set; }
        public byte[] Data { get; set; }
    }

    public class Store
    {
        private readonly ConcurrentDictionary<(string, Guid), Item> _items = new ConcurrentDictionary<(string, Guid), Item>();

        /// <summary>
        /// Stores the JSON under its "id", or a new id when it has none; an item is never its own parent.
        /// </summary>
        public Item Create(string scope, string resource, Guid? parent, JsonObject json, byte[] data = null)
        {
            var id = Guid.TryParse((string)json["id"], out var given) && given != Guid.Empty ? given : Guid.NewGuid();
            json["id"] = id.ToString();
            var item = new Item { Scope = scope, Resource = resource, Id = id, Parent = parent == id ? null : parent, Json = json, Data = data };
            _items[(resource, id)] = item;
            return item;
        }

        public Item Get(string scope, string resource, Guid id)
        {
            return _items.TryGetValue((resource, id), out var item) && item.Scope == scope ? item : null;
        }

        public Item Find(Guid id) => _items.Values.FirstOrDefault(i => i.Id == id);

        public IEnumerable<Item> List(string scope, string resource, Guid? parent = null)
        {
            return _items.Values.Where(i => i.Scope == scope && i.Resource == resource && (parent == null || i.Parent == parent));
        }

        public void Update(Item item, JsonObject json, byte[] data = null)
        {
            json["id"] = item.Id.ToString();
            item.Json = json;
            if (data != null) item.Data = data;
        }

        /// <summary>
        /// Removes the item and everything below it; returns what was removed.
        /// </summary>
        public List<Item> Remove(Item item)
        {
            var removed = new List<Item>();
            if (item == null || !_items.TryRemove((item.Resource, item.Id), out _)) return removed;
            removed.Add(item);
            foreach (var child in Children(item.Id).ToList())
                removed.AddRange(Remove(child));
            return removed;
        }

        /// <summary>
        /// The item and everything below it, the item first.
        /// </summary>
        public List<Item> Subtree(Item item)
        {
            var all = new List<Item> { item };
            foreach (var child in Children(item.Id).Where(c => c.Resource == item.Resource))
                all.AddRange(Subtree(child));
            return all;
        }

        public IEnumerable<Item> Children(Guid parent) => _items.Values.Where(i => i.Parent == parent);

        /// <summary>
        /// True when ancestor is the item's parent, or its parent's parent, and so on.
        /// </summary>
        public bool IsUnder(Item item, Guid ancestor)
        {
            for (var parent = item.Parent; parent.HasValue; parent = Find(parent.Value)?.Parent)
                if (parent == ancestor) return true;
            return false;
        }
    }
}
