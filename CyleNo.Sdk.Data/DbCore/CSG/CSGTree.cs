/*
 * Root of a CSG tree holding a flat list of nodes that round-trips through Json.NET; Deserialize
 * returns null for a null string instead of calling the parser.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace CyleNo.Sdk.Data.DbCore.CSG
{
    public class CSGTree
    {
        public Guid Id { get; set; }

        public string Serialize() => JsonConvert.SerializeObject(this);

        public static CSGTree Deserialize(string input) => input != null ? JsonConvert.DeserializeObject<CSGTree>(input) : null;

        public virtual List<CSGTreeNode> Nodes { get; set; } = new List<CSGTreeNode>();
    }
}
