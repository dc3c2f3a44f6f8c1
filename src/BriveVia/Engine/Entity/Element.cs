/*
 * Names one element by ID and name; attacks, effects and defences refer to it.
 */
using System;
using System.Xml.Serialization;
namespace BriveVia.Engine.Entity
{
    [Serializable]
    public class Element
    {
        public Element()
        {

        }
        public int ElementID { get; set; }
        public string Name { get; set; }
    }
}
