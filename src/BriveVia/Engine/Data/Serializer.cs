/*
 * Converts the game's wire messages (unit and terrain sets, maps, turns and full load-game data)
 * to and from XML strings with XmlSerializer. Each serialize method writes unindented XML into a
 * StringWriter, then strips the XML declaration and the xsi/xsd namespace attributes from the root
 * tag with a literal string replace. Each deserialize method returns null for null or empty text
 * and reads through an XmlTextReader with no resolver. Turn deserialization and both LoadGameData
 * paths reuse the two static serializers that also know Block and Point; every other path builds a
 * serializer on each call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using BriveVia.Engine.Entity;

namespace BriveVia.Engine.Data
{
    /// <summary>
    /// Client-side serializer and deseriailzer. Uses XML on the wire.
    /// </summary>
    public static class Serializer
    {
        /// <summary>
        /// Serializers built with extra types are not cached by XmlSerializer, and each one
        /// generates an assembly that is never unloaded, so these are built once and reused.
        /// </summary>
        private static readonly XmlSerializer TurnSerializer = new XmlSerializer(typeof(Turn), new[] { typeof(Block), typeof(Point) });
        private static readonly XmlSerializer LoadGameDataSerializer = new XmlSerializer(typeof(LoadGameData), new[] { typeof(Block), typeof(Point) });

        /// <summary>
        /// Cheap slipstream processor.
        /// </summary>
        public static void Dummy()
        {
            // Builds a serializer for each message type and serializes a LoadGameData whose nested
            // objects and lists are empty, discarding the string, so the setup XmlSerializer does
            // for these types happens when this is called rather than on the first real message.
            var requiredActivityTypes = new[] { typeof(Block), typeof(Point) };
            var serializerTurns = new XmlSerializer(typeof(Turn));
            var serializerLoadGameData = new XmlSerializer(typeof(LoadGameData));
            var serializerUnitsAndTerrainSerializable = new XmlSerializer(typeof(UnitsAndTerrainSerializable));
            var serializerMapSerializable = new XmlSerializer(typeof(MapSerializable));
            var serializerLoadGameData2 = new XmlSerializer(typeof(LoadGameData), requiredActivityTypes);
            var loadGameData = new LoadGameData();
            loadGameData.Map = new MapSerializable();
            loadGameData.Player1UnitsAndTerrain = new UnitsAndTerrainSerializable();
            loadGameData.Player2UnitsAndTerrain = new UnitsAndTerrainSerializable();
            // Every nested collection is created so the sample object has each part present when
            // it is serialized.
            loadGameData.Player1UnitsAndTerrain.CustomTerrains = new List<UnitsAndTerrainSerializable.TerrainSimple>();
            loadGameData.Player2UnitsAndTerrain.CustomTerrains = new List<UnitsAndTerrainSerializable.TerrainSimple>();
            loadGameData.Player1UnitsAndTerrain.UnitSerialized = new List<UnitsAndTerrainSerializable.UnitSerializable>();
            loadGameData.Player2UnitsAndTerrain.UnitSerialized = new List<UnitsAndTerrainSerializable.UnitSerializable>();
            string xmlDataLoadGameData = SerializeLoadGameData(loadGameData);
        }
        #region UnitsAndTerrainSerializable
        /// <summary>
        /// Returns null for a null message; otherwise the XML text with its declaration and
        /// namespace attributes removed, so a root written as &lt;UnitsAndTerrainSerializable
        /// xmlns:xsi=... xmlns:xsd=...&gt; comes back starting with &lt;UnitsAndTerrainSerializable
        /// and whatever follows those attributes.
        /// </summary>
        public static string SerializeUnitsAndTerrain(UnitsAndTerrainSerializable message)
        {
            if (message == null)
                return null;
            // XmlSerializer caches the generated serializer for this single-type constructor, so
            // building one per call does not produce a new assembly each time.
            var serializer = new XmlSerializer(typeof(UnitsAndTerrainSerializable));
            var settings = new XmlWriterSettings();
            settings.Encoding = new UnicodeEncoding(false, false); // no BOM in a .NET string
            settings.Indent = false;
            settings.OmitXmlDeclaration = false; // twisted logic, I know
            using (var textWriter = new StringWriter())
            {
                using (var xmlWriter = XmlWriter.Create(textWriter, settings))
                {
                    serializer.Serialize(xmlWriter, message);
                }
                // The declaration reads encoding="utf-16" because a StringWriter reports UTF-16,
                // and Indent=false keeps the declaration and root tag adjacent; the replace
                // matches only that exact text, and any other form is returned unchanged.
                string s = textWriter.ToString();
                s = s.Replace("<?xml version=\"1.0\" encoding=\"utf-16\"?><UnitsAndTerrainSerializable xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"", "<UnitsAndTerrainSerializable");
                return s;
            }
        }

        /// <summary>
        /// Null or empty text gives null; malformed XML makes Deserialize throw, and that exception
        /// is not caught here.
        /// </summary>
        public static UnitsAndTerrainSerializable DeserializeUnitsAndTerrain(string xml)
        {
            if (string.IsNullOrEmpty(xml))
                return null;
            var serializer = new XmlSerializer(typeof(UnitsAndTerrainSerializable));
            // With XmlResolver set to null, no external DTD or entity is fetched while the text is
            // read.
            using (XmlReader reader = new XmlTextReader(new System.IO.StringReader(xml)) { XmlResolver = null })
            {
                return (UnitsAndTerrainSerializable)serializer.Deserialize(reader);
            }
        }
        #endregion
        #region MapSerializable
        /// <summary>
        /// Same steps as the unit and terrain serializer, with MapSerializable as the root; null in
        /// gives null out.
        /// </summary>
        public static string SerializeMap(MapSerializable message)
        {
            if (message == null)
                return null;
            var serializer = new XmlSerializer(typeof(MapSerializable));
            var settings = new XmlWriterSettings();
            settings.Encoding = new UnicodeEncoding(false, false); // no BOM in a .NET string
            settings.Indent = false;
            settings.OmitXmlDeclaration = false; // twisted logic, I know
            using (var textWriter = new StringWriter())
            {
                using (var xmlWriter = XmlWriter.Create(textWriter, settings))
                    serializer.Serialize(xmlWriter, message);
                string s = textWriter.ToString();
                // Removes the declaration and namespace attributes only when the root is written
                // as MapSerializable right after the declaration.
                s = s.Replace("<?xml version=\"1.0\" encoding=\"utf-16\"?><MapSerializable xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"", "<MapSerializable");
                return s;
            }
        }

        public static MapSerializable DeserializeMap(string xml)
        {
            if (string.IsNullOrEmpty(xml))
                return null;
            var serializer = new XmlSerializer(typeof(MapSerializable));
            using (XmlReader reader = new XmlTextReader(new StringReader(xml)) { XmlResolver = null })
            {
                return (MapSerializable)serializer.Deserialize(reader);
            }
        }
        #endregion
        #region Turn
        /// <summary>
        /// Serializes with a plain Turn serializer rather than the shared TurnSerializer; null in
        /// gives null out.
        /// </summary>
        public static string SerializeTurn(Turn message)
        {
            if (message == null)
                return null;
            var serializer = new XmlSerializer(typeof(Turn));
            var settings = new XmlWriterSettings();
            settings.Encoding = new UnicodeEncoding(false, false); // no BOM in a .NET string
            settings.Indent = false;
            settings.OmitXmlDeclaration = false; // twisted logic, I know
            using (var textWriter = new StringWriter())
            {
                using (var xmlWriter = XmlWriter.Create(textWriter, settings))
                {
                    serializer.Serialize(xmlWriter, message);
                }
                string s = textWriter.ToString();
                // The replace looks for a root element named Turns, so the declaration is stripped
                // only when Turn is written under that name.
                s = s.Replace("<?xml version=\"1.0\" encoding=\"utf-16\"?><Turns xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"", "<Turns");
                return s;
            }
        }

        public static Turn DeserializeTurn(string xml)
        {
            if (string.IsNullOrEmpty(xml))
                return null;
            // Uses the shared serializer that also lists Block and Point, so elements typed as
            // those can be read back.
            var serializer = TurnSerializer;
            using (XmlReader reader = new XmlTextReader(new StringReader(xml)) { XmlResolver = null })
            {
                return (Turn)serializer.Deserialize(reader);
            }
        }
        #endregion
        #region LoadGameData
        /// <summary>
        /// Null input gives null, while any exception during serialization gives an empty string,
        /// so callers can tell a missing message from a failed one.
        /// </summary>
        public static string SerializeLoadGameData(LoadGameData message)
        {
            try
            {
                if (message == null)
                    return null;
                // Reuses the static serializer built with Block and Point, the same one
                // DeserializeLoadGameData reads with.
                var serializer = LoadGameDataSerializer;
                var settings = new XmlWriterSettings();
                settings.Encoding = new UnicodeEncoding(false, false); // no BOM in a .NET string
				settings.Indent = false;
                settings.OmitXmlDeclaration = false; // twisted logic, I know
                using (var textWriter = new StringWriter())
                {
                    using (var xmlWriter = XmlWriter.Create(textWriter, settings))
                    {
                        serializer.Serialize(xmlWriter, message);
                    }
                    string s = textWriter.ToString();
                    s = s.Replace("<?xml version=\"1.0\" encoding=\"utf-16\"?><LoadGameData xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"", "<LoadGameData");
                    return s;
                }
            }
            catch (Exception)
            {
                // Every exception type is caught here, including the InvalidOperationException
                // XmlSerializer throws when an object cannot be written.
                return string.Empty;
            }
        }

        public static LoadGameData DeserializeLoadGameData(string xml)
        {
            // This call runs before the empty check, so it also receives null or empty input.
            Lo.g("DeserializeLoadGameData", xml);
            if (string.IsNullOrEmpty(xml))
                return null;
            var serializer = LoadGameDataSerializer;
            using (XmlReader reader = new XmlTextReader(new StringReader(xml)) { XmlResolver = null })
            {
                return (LoadGameData)serializer.Deserialize(reader);
            }
        }
        #endregion
    }
}
