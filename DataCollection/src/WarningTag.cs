/*
 * Holds one warning tag, an id plus a type, checked against a fixed table of four types. Both
 * constructors look the type up by name, throw if it is unknown, enforce the type's exact id
 * length when that length is nonzero, and copy its numeric type id.
 */
using System;
using System.Linq;
using NPOI.SS.UserModel;

namespace DataCollection
{
    public class WarningTag
    {
        public WarningTag(IRow row)
        {
            // Sheet values are trimmed and uppercased, so type names match the table regardless of
            // case.
            Id = row.GetCell(0).StringCellValue.Trim().ToUpper();
            TypeName = row.GetCell(1).StringCellValue.Trim().ToUpper();
            var tagType = TagTypes.Where(a=>a.Name == TypeName).FirstOrDefault();
            if (tagType == null)
            {
                throw new Exception("no find tag type " + TypeName);
            }
            if (tagType.IdLength != 0)
            {
                if (Id.Length != tagType.IdLength)
                {
                    throw new Exception(string.Format("Tag Id length is not {0}", tagType.IdLength));
                }
            }
            TypeId = tagType.Id;

        }
        /// <summary>
        /// Unlike the row constructor, this one neither trims nor uppercases its inputs, so the
        /// type name must match exactly.
        /// </summary>
        public WarningTag(string id, string typeName)
        {
            Id = id;
            TypeName = typeName;
            var tagType = TagTypes.Where(a=>a.Name == TypeName).FirstOrDefault();
            if (tagType == null)
            {
                throw new Exception("no find tag type " + TypeName);
            }
            if (tagType.IdLength != 0)
            {
                if (Id.Length != tagType.IdLength)
                {
                    throw new Exception(string.Format("Tag Id length is not {0}", tagType.IdLength));
                }
            }
            TypeId = tagType.Id;
        }
        public string Id { get; set; }
        public string TypeName { get; set; }
        public byte TypeId { get; set; }

        /// <summary>
        /// An IdLength of 0 accepts an id of any length, so UHF and BARCODE ids are not
        /// length-checked; an ISO11784 id must be exactly 15 characters.
        /// </summary>
        static WarningTagType[] TagTypes = new WarningTagType[] { 
            new WarningTagType(1, "ISO11784", 15),
            new WarningTagType(2, "ID64", 10),
            new WarningTagType(3, "UHF", 0),
            new WarningTagType(4, "BARCODE", 0)
        };
    }

    public class WarningTagType
    {
        public string Name { get; set; }
        public int IdLength { get; set; }
        public byte Id { get; set; }

        public WarningTagType(byte id,string name, int length)
        {
            Id = id;
            this.IdLength = length;
            this.Name = name;
        }
    }
}
