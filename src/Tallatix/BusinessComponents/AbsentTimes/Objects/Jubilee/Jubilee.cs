namespace Tallatix.BusinessComponents.AbsentTimes.Objects.Jubilee
{
    using BusinessComponents.Core.Objects;
    using System;

    /// <summary>
    /// Business Object Jubilee implements IJubilee.
    /// </summary>
    internal class Jubilee : EditableObjectBase, IJubilee
    {
        /// <summary>
        /// Entity data instance.
        /// </summary>
        private JubileeEntity _data;

        /// <summary>
        /// Initializes a new instance of the <see cref="Jubilee"/> class.
        /// </summary>
        /// <param name="instance">Session that creates this business object.</param>
        /// <param name="persister">Persister for the business object.</param>
        public Jubilee(ISessionInstance instance, Persister persister)
            : base(instance, persister)
        {
            // Both arguments are checked after the base constructor has already received them, so
            // a null reaches the base before this guard can reject it.
            if (instance == null)
            {
                throw new ArgumentNullException("instance");
            }

            if (persister == null)
            {
                throw new ArgumentNullException("persister");
            }

            // The persister's entity must be a JubileeEntity; any other entity type fails this
            // cast with an InvalidCastException.
            _data = (JubileeEntity)persister.Entity;

            // Links the persister back to this object, so property reads and writes below go
            // through the same persister and entity instance.
            this.Persister.OwningObject = this;
        }

        /// <summary>
        /// Gets the property Id (int).
        /// Die ID des Jubilaeums.
        /// This property is non-nullable and therefore the MUST be a value.
        /// </summary>
        public int Id
        {
            get
            {
                // Id has no setter here, so callers cannot assign it through this object; reading
                // it from a new, unsaved entity yields whatever the entity holds.
                return this.GetPropertyEx<int>(_data, "Id");
            }
        }

        /// <summary>
        /// Gets or sets the property MitarbeiterId (Nullable int).
        /// Mitarbeiter-ID bei Jubiläen.
        /// This property is nullable but can default to the value 0.
        /// </summary>
        public int? MitarbeiterId
        {
            get
            {
                // The string is the entity field name and is passed exactly as written; renaming
                // the property does not change it, and changing the string points the accessor at
                // a different field.
                return this.GetPropertyEx<int?>(_data, "MitarbeeiterId");
            }
            set
            {
                // Getter and setter must use the same field name string, or a written value would
                // not be read back.
                this.SetPropertyEx<int?>(_data, "MitarbeeiterId", value);
            }
        }

        /// <summary>
        /// Gets or sets the property IdType (Nullable int).
        /// Jubiläumsart: 1- NV, 2- Branchenjubiläum, 3- Konzernjubiläum, 4- Geburtstag.
        /// This property is nullable but can default to the value 0.
        /// </summary>
        public int? IdType
        {
            get
            {
                // The field name "IDType" differs in case from the property name IdType; keep it
                // as written.
                return this.GetPropertyEx<int?>(_data, "IDType");
            }
            set
            {
                // Values follow the type codes in the summary (1 to 4, 4 being birthday); the
                // setter accepts any int or null without checking.
                this.SetPropertyEx<int?>(_data, "IDType", value);
            }
        }

        /// <summary>
        /// Gets or sets the property DateOrigin (Nullable DateTime).
        /// Datum, an dem das Jubiläum eingetragen wurde.
        /// This property is nullable but can default to the value null.
        /// </summary>
        public DateTime? DateOrigin
        {
            get
            {
                // Backed by the field "datOrigin", not a field named after the property.
                return this.GetPropertyEx<DateTime?>(_data, "datOrigin");
            }
            set
            {
                this.SetPropertyEx<DateTime?>(_data, "datOrigin", value);
            }
        }

        /// <summary>
        /// Gets or sets the property Day (Nullable DateTime).
        /// Anzuzeigendes Datum.
        /// This property is nullable but can default to the value null.
        /// </summary>
        public DateTime? Day
        {
            get
            {
                return this.GetPropertyEx<DateTime?>(_data, "Day");
            }
            set
            {
                this.SetPropertyEx<DateTime?>(_data, "Day", value);
            }
        }

        /// <summary>
        /// Gets or sets the property ToShow (Nullable DateTime).
        /// Anzuzeigendes Datum.
        /// This property is nullable but can default to the value null.
        /// </summary>
        public DateTime? ToShow
        {
            get
            {
                // Separate from Day, though both are described as the date to display; setting one
                // does not change the other.
                return this.GetPropertyEx<DateTime?>(_data, "ToShow");
            }
            set
            {
                this.SetPropertyEx<DateTime?>(_data, "ToShow", value);
            }
        }

        /// <summary>
        /// Gets or sets the property IsDone (Nullable int).
        /// 1: angezeigt, -1: gelesen.
        /// This property is nullable but can default to the value 0.
        /// </summary>
        public int? IsDone
        {
            get
            {
                // Holds 1 once shown and -1 once read; null or 0 means neither, and the setter
                // does not restrict other values.
                return this.GetPropertyEx<int?>(_data, "IsDone");
            }
            set
            {
                this.SetPropertyEx<int?>(_data, "IsDone", value);
            }
        }

        /// <summary>
        /// Gets or sets the property AngelegtVon (string).
        /// Name des Bearbeiters.
        /// This property is nullable.
        /// </summary>
        public string AngelegtVon
        {
            get
            {
                return this.GetPropertyEx<string>(_data, "AngelegtVon");
            }
            set
            {
                this.SetPropertyEx<string>(_data, "AngelegtVon", value);
            }
        }

        /// <summary>
        /// Gets or sets the property BearbeitetVon (string).
        /// Wer hat den Eintrag zuletzt geaendert.
        /// This property is nullable.
        /// </summary>
        public string BearbeitetVon
        {
            get
            {
                return this.GetPropertyEx<string>(_data, "BearbeitetVon");
            }
            set
            {
                this.SetPropertyEx<string>(_data, "BearbeitetVon", value);
            }
        }

        /// <summary>
        /// Gets or sets the property AngelegtAm (Nullable DateTime).
        /// Anlage-Datum.
        /// This property is nullable but can default to the value null.
        /// </summary>
        public DateTime? AngelegtAm
        {
            get
            {
                return this.GetPropertyEx<DateTime?>(_data, "AngelegtAm");
            }
            set
            {
                this.SetPropertyEx<DateTime?>(_data, "AngelegtAm", value);
            }
        }

        /// <summary>
        /// Gets or sets the property BearbeitetAm (Nullable DateTime).
        /// Aenderungsdatum des Eintrags.
        /// This property is nullable but can default to the value null.
        /// </summary>
        public DateTime? BearbeitetAm
        {
            get
            {
                return this.GetPropertyEx<DateTime?>(_data, "BearbeitetAm");
            }
            set
            {
                this.SetPropertyEx<DateTime?>(_data, "BearbeitetAm", value);
            }
        }

        /// <summary>
        /// Gets or sets the property IdUser (Nullable int).
        /// Ausführender.
        /// This property is nullable but can default to the value 0.
        /// </summary>
        public int? IdUser
        {
            get
            {
                return this.GetPropertyEx<int?>(_data, "IdUser");
            }
            set
            {
                this.SetPropertyEx<int?>(_data, "IdUser", value);
            }
        }

        /// <summary>
        /// Gets or sets the property IdJubileeForeignKey (Nullable int).
        /// Bei Mehrfachjubilaeen: Fremdschluessel auf die ID der Stamm-Jubilaeums-Zeile.
        /// This property is nullable but can default to the value 0.
        /// </summary>
        public int? IdJubileeForeignKey
        {
            get
            {
                // Only set for repeat jubilees, where it refers to the Id of the base jubilee row;
                // the reference is not checked here.
                return this.GetPropertyEx<int?>(_data, "IdJubileeForeignKey");
            }
            set
            {
                this.SetPropertyEx<int?>(_data, "IdJubileeForeignKey", value);
            }
        }

        /// <summary>
        /// Gets or sets the property Interval (string).
        /// Intervall (1 - Jahre, 2 - Monate).
        /// This property is nullable.
        /// </summary>
        public string Interval
        {
            get
            {
                // Stored as a string even though it holds the codes 1 (years) or 2 (months), so
                // compare it as text.
                return this.GetPropertyEx<string>(_data, "szinterval");
            }
            set
            {
                this.SetPropertyEx<string>(_data, "szinterval", value);
            }
        }

        /// <summary>
        /// Gets or sets the property ShowJubilee (Nullable int).
        /// Jubiläum anzeigen an ([0 | 10 | 20 | 30]).
        /// This property is nullable but can default to the value 0.
        /// </summary>
        public int? ShowJubilee
        {
            get
            {
                // Expected values are 0, 10, 20 or 30; the setter writes any value without
                // checking against that set.
                return this.GetPropertyEx<int?>(_data, "showJubilee");
            }
            set
            {
                this.SetPropertyEx<int?>(_data, "showJubilee", value);
            }
        }

        /// <summary>
        /// Gets or sets the property ShowBirthday (Nullable int).
        /// Geburtstag anzeigen an ([0 | 10 | 20 | 30]).
        /// This property is nullable but can default to the value 0.
        /// </summary>
        public int? ShowBirthday
        {
            get
            {
                // Same value set as ShowJubilee, but a separate field, so jubilee and birthday
                // display are configured independently.
                return this.GetPropertyEx<int?>(_data, "showBirthday");
            }
            set
            {
                this.SetPropertyEx<int?>(_data, "showBirthday", value);
            }
        }

        /// <summary>
        /// Gets or sets the property DaysBeforeJubilee (Nullable int).
        /// Tage bis Jubiläumsdatum Anzeigen bei dieser Jubiläumsart in der Übersicht Jubiläen (Default 30).
        /// This property is nullable but can default to the value 30.
        /// </summary>
        public int? DaysBeforeJubilee
        {
            get
            {
                // A null here is returned as null; the default of 30 named in the summary is not
                // applied by this getter.
                return this.GetPropertyEx<int?>(_data, "daysBeforeJubilee");
            }
            set
            {
                this.SetPropertyEx<int?>(_data, "daysBeforeJubilee", value);
            }
        }

        /// <summary>
        /// Gets or sets the property DaysBeforeBirthday (Nullable int).
        /// Tage bis Geburtstag, an der der den Geburtstag in der Übersicht Jubiläen (Default 30).
        /// This property is nullable but can default to the value 30.
        /// </summary>
        public int? DaysBeforeBirthday
        {
            get
            {
                // As with DaysBeforeJubilee, no fallback to 30 happens here when the field is
                // null.
                return this.GetPropertyEx<int?>(_data, "daysBeforeBirthday");
            }
            set
            {
                this.SetPropertyEx<int?>(_data, "daysBeforeBirthday", value);
            }
        }
    }
}
