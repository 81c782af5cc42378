/*
 * Loads, saves and trims the customer part-number list. LoadFromXMLFile builds a new list and puts
 * it into Items only when the whole file parses, so a failed load keeps the previous list.
 * SaveToXMLFile writes the same element layout back. ValidatePartList edits the loaded parts in
 * place against an OTModelList.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace OTProgramTool
{
    /// <summary>
    /// The customer part numbers of one driver model (ID = OTModel.IDValue), each with the output
    /// current it stands for; PartNumbers[i] goes with Currents[i].
    /// </summary>
    public class OTCustomPart
    {
        /// <summary>
        /// Matched against OTModel.IDValue by ValidatePartList.
        /// </summary>
        public int ID;
        /// <summary>
        /// Both lists must stay the same length: SaveToXMLFile indexes Currents by the count of
        /// PartNumbers, and ValidatePartList removes from both together.
        /// </summary>
        public List<string> PartNumbers = new List<string>();
        public List<int> Currents = new List<int>();
    }

    /// <summary>
    /// The custom part-number list, kept in a plain XML file:
    /// &lt;OTCustomParts&gt;&lt;Product ID="288"&gt;&lt;Part Number="..." Current="700"/&gt;&lt;/Product&gt;&lt;/OTCustomParts&gt;
    /// </summary>
    public class OTCustomPartList
    {
        public List<OTCustomPart> Items = new List<OTCustomPart>();

        public bool LoadFromXMLFile(string xmlFileName)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                // With no resolver, no external DTDs or entities are fetched while loading.
                doc.XmlResolver = null;
                doc.Load(xmlFileName);
                List<OTCustomPart> items = new List<OTCustomPart>();
                // GetElementsByTagName searches all descendants, so a Product element at any depth
                // is read.
                foreach (XmlElement product in doc.GetElementsByTagName("Product"))
                {
                    OTCustomPart part = new OTCustomPart();
                    // GetAttribute returns an empty string for a missing attribute, so int.Parse
                    // throws, the catch returns false, and Items is left unchanged.
                    part.ID = int.Parse(product.GetAttribute("ID"));
                    foreach (XmlElement p in product.GetElementsByTagName("Part"))
                    {
                        part.PartNumbers.Add(p.GetAttribute("Number"));
                        part.Currents.Add(int.Parse(p.GetAttribute("Current")));
                    }
                    items.Add(part);
                }
                // The swap happens only after every product has parsed.
                Items = items;
                return true;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                return false;
            }
        }

        public bool SaveToXMLFile(string xmlFileName)
        {
            try
            {
                XmlWriterSettings settings = new XmlWriterSettings() { Indent = true };
                // Disposing the writer flushes and closes the file. XmlWriter.Create replaces any
                // existing file of that name.
                using (XmlWriter writer = XmlWriter.Create(xmlFileName, settings))
                {
                    writer.WriteStartElement("OTCustomParts");
                    foreach (OTCustomPart part in Items)
                    {
                        writer.WriteStartElement("Product");
                        writer.WriteAttributeString("ID", part.ID.ToString());
                        for (int i = 0; i < part.PartNumbers.Count; i++)
                        {
                            writer.WriteStartElement("Part");
                            writer.WriteAttributeString("Number", part.PartNumbers[i]);
                            writer.WriteAttributeString("Current", part.Currents[i].ToString());
                            writer.WriteEndElement();
                        }
                        writer.WriteEndElement();
                    }
                    writer.WriteEndElement();
                }
                return true;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                return false;
            }
        }

        /// <summary>
        /// Drops the parts whose current is outside CurrentMin..CurrentMax of every model with
        /// the product's ID, and the products left without parts (or with no such model).
        /// </summary>
        public void ValidatePartList(OTModelList list)
        {
            foreach (OTCustomPart part in Items)
            {
                // Several models may share an ID, so a current is kept when any of them accepts
                // it. With no matching model, every part of the product is dropped.
                List<OTModel> models = list.Items.Where(m => m.IDValue == part.ID).ToList();
                // The loop runs backwards so that RemoveAt does not shift the indices still to be
                // checked. For example, with currents [350, 2000, 700] and a range of 350..1050:
                // index 2 is kept, index 1 is removed and index 0 is kept, leaving [350, 700].
                for (int i = part.Currents.Count - 1; i >= 0; i--)
                {
                    if (!models.Any(m => part.Currents[i] >= m.CurrentMin && part.Currents[i] <= m.CurrentMax))
                    {
                        part.Currents.RemoveAt(i);
                        part.PartNumbers.RemoveAt(i);
                    }
                }
            }
            // This also removes products whose file entry had no Part elements at all.
            Items.RemoveAll(part => part.Currents.Count == 0);
        }
    }
}
