/*
 * Wraps a SummaryInfo loaded from a read-only storage and exposes its document properties as typed
 * accessors, each reading or writing one numbered slot in either the summary-information section
 * or the document-summary-information section. Built-in properties can also be reached through a
 * BuiltInProperty id, whose sign selects the section, or by name through SummaryInfo's lookup.
 * Custom user properties go to a separate section and are limited to four value types. Changes
 * stay in the SummaryInfo until write copies them into a writable Storage, and the
 * DocumentProperties facade over this model is created on first use and then reused.
 */
using System;

using Storage = RalraRa.OfficeWriter.Shared.Storage;
using SummaryInfo = RalraRa.OfficeWriter.Shared.SummaryInfo;
using ReadOnlyStorage = RalraRa.OfficeWriter.Shared.ReadOnlyStorage;

namespace RalraRa.OfficeWriter.WordWriter
{
    internal sealed class DocumentPropertiesModel
    {
        /// <summary>
        /// This is the only place property values are kept; every accessor, restoreDefaults and
        /// clear act on it directly, so changes are seen at once without any copying back.
        /// </summary>
        private readonly SummaryInfo mSummaryInfo;

        private DocumentProperties mInterface;

        public DocumentPropertiesModel(ReadOnlyStorage aStorage)
        {
            mSummaryInfo = new SummaryInfo(aStorage);
        }

        public DocumentProperties Interface
        {
            get
            {
                // ReferenceEquals sidesteps any overloaded == on DocumentProperties, so the check
                // is a plain null test.
                if (object.ReferenceEquals(mInterface, null))
                {
                    // Assigning and returning in one expression caches the facade, so later reads
                    // return this same instance.
                    return mInterface = new DocumentProperties(this);
                }
                return mInterface;
            }
        }

        public string Application
        {
            get
            {
                // Read-only here: there is no setter for slot 18.
                return (string) mSummaryInfo.SummaryInformationSection.getProperty(18L).Value;
            }

        }

        public string Author
        {
            get
            {
                return (string) mSummaryInfo.SummaryInformationSection.getProperty(4L).Value;
            }
            set
            {
                mSummaryInfo.SummaryInformationSection.getProperty(4L).Value = value;
            }

        }

        public string Category
        {
            get
            {
                // Category, Company, Manager, LinksUpToDate and ScaleOrCrop use the
                // document-summary section, while Title, Author and similar properties use the
                // summary section, so equal slot numbers in the two sections are different
                // properties.
                return (string) mSummaryInfo.DocumentSummaryInfoSection.getProperty(2L).Value;
            }
            set
            {
                mSummaryInfo.DocumentSummaryInfoSection.getProperty(2L).Value = value;
            }

        }

        public string Title
        {
            get
            {
                return (string) mSummaryInfo.SummaryInformationSection.getProperty(2L).Value;
            }
            set
            {
                mSummaryInfo.SummaryInformationSection.getProperty(2L).Value = value;
            }

        }

        public bool LinksUpToDate
        {
            get
            {
                // Unboxing to bool throws NullReferenceException if the stored value is null and
                // InvalidCastException if it has another type; the DateTime getters behave the
                // same way, whereas string casts pass null through.
                return (bool) mSummaryInfo.DocumentSummaryInfoSection.getProperty(16L).Value;
            }
            set
            {
                mSummaryInfo.DocumentSummaryInfoSection.getProperty(16L).Value = value;
            }

        }

        public string Comments
        {
            get
            {
                return (string) mSummaryInfo.SummaryInformationSection.getProperty(6L).Value;
            }
            set
            {
                mSummaryInfo.SummaryInformationSection.getProperty(6L).Value = value;
            }

        }

        public string Company
        {
            get
            {
                return (string) mSummaryInfo.DocumentSummaryInfoSection.getProperty(15L).Value;
            }
            set
            {
                mSummaryInfo.DocumentSummaryInfoSection.getProperty(15L).Value = value;
            }

        }

        public DateTime CreationDate
        {
            get
            {
                return (DateTime)mSummaryInfo.SummaryInformationSection.getProperty(12L).Value;
            }
            set
            {
                mSummaryInfo.SummaryInformationSection.getProperty(12L).Value = value;
            }

        }

        public string Keywords
        {
            get
            {
                return (string) mSummaryInfo.SummaryInformationSection.getProperty(5L).Value;
            }
            set
            {
                mSummaryInfo.SummaryInformationSection.getProperty(5L).Value = value;
            }

        }

        public DateTime LastSavedDate
        {
            get
            {
                return (DateTime) mSummaryInfo.SummaryInformationSection.getProperty(13L).Value;
            }
            set
            {
                mSummaryInfo.SummaryInformationSection.getProperty(13L).Value = value;
            }

        }

        public string LastSavedBy
        {
            get
            {
                return (string) mSummaryInfo.SummaryInformationSection.getProperty(8L).Value;
            }
            set
            {
                mSummaryInfo.SummaryInformationSection.getProperty(8L).Value = value;
            }

        }

        public string Manager
        {
            get
            {
                return (string) mSummaryInfo.DocumentSummaryInfoSection.getProperty(14L).Value;
            }
            set
            {
                mSummaryInfo.DocumentSummaryInfoSection.getProperty(14L).Value = value;
            }

        }

        public string RevisionNumber
        {
            get
            {
                return (string) mSummaryInfo.SummaryInformationSection.getProperty(9L).Value;
            }
            set
            {
                mSummaryInfo.SummaryInformationSection.getProperty(9L).Value = value;
            }

        }

        public bool ScaleOrCrop
        {
            get
            {
                return (bool) mSummaryInfo.DocumentSummaryInfoSection.getProperty(11L).Value;
            }
            set
            {
                mSummaryInfo.DocumentSummaryInfoSection.getProperty(11L).Value = value;
            }

        }

        public string Subject
        {
            get
            {
                return (string) mSummaryInfo.SummaryInformationSection.getProperty(3L).Value;
            }

            set
            {
                mSummaryInfo.SummaryInformationSection.getProperty(3L).Value = value;
            }
        }

        public void write(Storage aStorage)
        {
            // The model is read from a ReadOnlyStorage in the constructor, so saving needs a
            // separate writable Storage passed in here.
            mSummaryInfo.write(aStorage);
        }

        public void setCustomProperty(string key, object value_Renamed)
        {
            // Checking the type before touching the section means a rejected value never reaches
            // the user section; the test is exact, so a long such as 5L or a short is rejected
            // even though it holds a whole number.
            if (!(value_Renamed is int) && !(value_Renamed is string) && !(value_Renamed is bool) && !(value_Renamed is DateTime))
            {
                throw new System.ArgumentException("The object value can only be of type String, Integer, Boolean or Date.");
            }
            mSummaryInfo.UserPropertiesSection.getProperty(key).Value = value_Renamed;
        }

        public object getCustomProperty(string key)
        {
            // No type check on reading: the caller gets whatever object was stored, one of the
            // four types accepted by setCustomProperty if it was set through this class.
            return mSummaryInfo.UserPropertiesSection.getProperty(key).Value;
        }

        public void restoreDefaults()
        {
            mSummaryInfo.restoreDefaults();
        }

        public void clear()
        {
            mSummaryInfo.clear();
        }

        public System.Object getProperty(DocumentProperties.BuiltInProperty property)
        {
            int propertyId = property.Value;
            // A non-negative id is used as-is as a summary-section slot. A negative id has its
            // high bit set; masking with 0x0FFFFFFF clears the top four bits to get the slot in
            // the document-summary section. For example, unchecked((int)0x8000000F) is negative
            // and masks to 15, the slot Company uses.
            if (propertyId >= 0)
            {
                return mSummaryInfo.SummaryInformationSection.getProperty((long) propertyId).Value;
            }
            return mSummaryInfo.DocumentSummaryInfoSection.getProperty((long) (propertyId & 0x0FFFFFFF)).Value;
        }

        public void  setProperty(DocumentProperties.BuiltInProperty property, System.Object propertyValue)
        {
            int propertyId = property.Value;
            // Same section choice as getProperty, so an id read and written through these two
            // methods reaches the same slot.
            if (propertyId >= 0)
            {
                mSummaryInfo.SummaryInformationSection.getProperty((long) propertyId).Value = propertyValue;
            }
            else
            {
                mSummaryInfo.DocumentSummaryInfoSection.getProperty((long) (propertyId & 0x0FFFFFFF)).Value = propertyValue;
            }
        }

        public System.Object getProperty(System.String propertyName)
        {
            // The name decides the section through findPropertySetForPropertyName, and the same
            // name is then used to find the property inside that section.
            return mSummaryInfo.findPropertySetForPropertyName(propertyName).getProperty(propertyName).Value;
        }

        public void  setProperty(System.String propertyName, System.Object propertyValue)
        {
            // Unlike setCustomProperty, neither by-name nor by-id setters check the value's type,
            // so the caller must supply the type the slot's typed accessor expects.
            mSummaryInfo.findPropertySetForPropertyName(propertyName).getProperty(propertyName).Value = propertyValue;
        }
    }
}
