namespace GlobaleDefinitionen.Kasse
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Runtime.Serialization;

  /// <summary>
  /// Kasse Optionen
  /// </summary>
  public class OptiKasse : AbbildungBasis, IEquatable<OptiKasse>, INotifyPropertyChanged, IDataErrorInfo
  {
    #region Teilklasse
  
    /// <summary>
    /// Prüfung-Implementierung für diese Abbildung.
    /// </summary>
    private static readonly IPruefung _Pruefung = new OptiKassePruefung();

    /// <summary>
    /// Identifizierung - Mandant
    /// </summary>
    private byte _opti_mandant;
    
    /// <summary>
    /// Identifizierung - Option
    /// </summary>
    private Int16 _opti_option;
    
    /// <summary>
    /// Identifizierung - Benutzer-ID
    /// </summary>
    private Int16 _opti_userid;
    
    /// <summary>
    /// Identifizierung - PC-Name
    /// </summary>
    private string _opti_pcname;
    
    /// <summary>
    /// Optionsbezeichnung
    /// </summary>
    private string _opti_bezeichnung;
    
    /// <summary>
    /// Optionstyp (C, N, L, D oder T)
    /// </summary>
    private string _opti_typ;
    
    /// <summary>
    /// Optionswert
    /// </summary>
    private string _opti_wert;
    
    /// <summary>
    /// Zuletzt änderndes Personal
    /// </summary>
    private Int16 _opti_editor;
    
    /// <summary>
    /// Zuletzt änderndes Datum
    /// </summary>
    private DateTime _opti_editdat;
    
    #endregion

    #region Eigenschaften

    /// <summary>
    /// Mandant
    /// </summary>
    public byte Mandant
    {
      get
      {
        // Mandant is only an alias: reads and writes go through opti_mandant, so change
        // notification and the equality and hash fields stay in one place.
        return this.opti_mandant;
      }

      set
      {
        this.opti_mandant = value;
      }
    }

    /// <summary>
    /// Identifizierung - Mandant
    /// </summary>
    public byte opti_mandant
    {
      get
      {
        return this._opti_mandant;
      }

      set
      {
        // Every setter goes through CheckPropertyChanged with the column name as a string; the
        // name must match the property exactly or IDataErrorInfo lookups and bindings will not
        // line up.
        this.CheckPropertyChanged("opti_mandant", ref this._opti_mandant, ref value);
      }
    }

    /// <summary>
    /// Identifizierung - Option
    /// </summary>
    public short opti_option
    {
      get
      {
        return this._opti_option;
      }

      set
      {
        this.CheckPropertyChanged("opti_option", ref this._opti_option, ref value);
      }
    }

    /// <summary>
    /// Identifizierung - Benutzer-ID
    /// </summary>
    public short opti_userid
    {
      get
      {
        return this._opti_userid;
      }

      set
      {
        this.CheckPropertyChanged("opti_userid", ref this._opti_userid, ref value);
      }
    }

    /// <summary>
    /// Identifizierung - PC-Name
    /// </summary>
    public string opti_pcname
    {
      get
      {
        return this._opti_pcname;
      }

      set
      {
        this.CheckPropertyChanged("opti_pcname", ref this._opti_pcname, ref value);
      }
    }

    /// <summary>
    /// Optionsbezeichnung
    /// </summary>
    public string opti_bezeichnung
    {
      get
      {
        return this._opti_bezeichnung;
      }

      set
      {
        this.CheckPropertyChanged("opti_bezeichnung", ref this._opti_bezeichnung, ref value);
      }
    }

    /// <summary>
    /// Optionstyp (C, N, L, D oder T)
    /// </summary>
    public string opti_typ
    {
      get
      {
        return this._opti_typ;
      }

      set
      {
        this.CheckPropertyChanged("opti_typ", ref this._opti_typ, ref value);
      }
    }

    /// <summary>
    /// Optionswert
    /// </summary>
    public string opti_wert
    {
      get
      {
        return this._opti_wert;
      }

      set
      {
        this.CheckPropertyChanged("opti_wert", ref this._opti_wert, ref value);
      }
    }

    /// <summary>
    /// Zuletzt änderndes Personal
    /// </summary>
    public short opti_editor
    {
      get
      {
        return this._opti_editor;
      }

      set
      {
        this.CheckPropertyChanged("opti_editor", ref this._opti_editor, ref value);
      }
    }

    /// <summary>
    /// Zuletzt änderndes Datum
    /// </summary>
    public DateTime opti_editdat
    {
      get
      {
        return this._opti_editdat;
      }

      set
      {
        this.CheckPropertyChanged("opti_editdat", ref this._opti_editdat, ref value);
      }
    }

    #endregion

    #region Implementierung IDataErrorInfo

    /// <summary>
    /// Fehlermeldung für das gesamte Objekt
    /// </summary>
    public string Error
    {
      get
      {
        // An empty column name asks for the message of the whole object; the same static check
        // instance serves every OptiKasse.
        return this.ErmittleFehlermeldung(string.Empty, _Pruefung, this);
      }
    }

    /// <summary>
    /// Fehlermeldung für das angegebene Feld
    /// </summary>
    /// <param name="columnName">Zu prüfendes Feld</param>
    /// <returns>Fehlermeldung, wenn Wert ungültig</returns>
    public string this[string columnName]
    {
      get
      {
        return this.ErmittleFehlermeldung(columnName, _Pruefung, this);
      }
    }

    #endregion

    #region Implementierung IAbbildung

    /// <summary>
    /// Gibt das Kennzeichen für Art der Zusammensetzung eines Feldes zurück.
    /// </summary>
    [IgnoreDataMember]
    public override IComparable Kennzeichen
    {
      get
      {
        // Kennzeichen and Schluessel return empty strings for every instance, so they cannot tell
        // two options apart; the identity comes from _ErmittleID.
        return "";
      }
    }

    /// <summary>
    /// Ermittelt den Wert des Datenschlüssels für die Abbildung.
    /// </summary>
    [IgnoreDataMember]
    public override object Schluessel
    {
      get
      {
        return "";
      }
    }

    /// <summary>
    /// Bzeichnung für diese Abbildung
    /// </summary>
    [IgnoreDataMember]
    public override string Bezeichnung
    {
      get
      {
        // The display text is the option value, not its name, and may be null if no value has been
        // set.
        return this.opti_wert;
      }
    }

    #endregion

    /// <summary>
    /// Erntittle den Wert für den angegebenen Typ
    /// </summary>
    /// <typeparam name="T">Typ</typeparam>
    /// <returns>Wert in <see cref="opti_wert"/></returns>
    public T ErmitttleWert<T>()
    {
      // The conversion ignores opti_typ; the caller picks T and must match the stored type, e.g.
      // "N" with a numeric T.
      return TypCaster.CastStringToT1<T>(this.opti_wert);
    }

    /// <summary>
    /// Prüft, ob diese Instanz gültig ist. Für die Gültigkeit gibt es keine zentrale Definition, sondern eine standardmäßige und kann in der jeweiligen Abbielung überschireben werden, wenn es zusätzliche Anforderungen gibt.
    /// </summary>
    /// <returns>true, wenn diese Instanz gültig ist. Es werden aber keine 'nachgelagerten' Validierungen
    /// durchgeführt.z. B. bei einem Untervertrag wird nicht von dessen eigenen Element mit geprüft.</returns>
    public override bool IstGueltig()
    {
      // An empty opti_pcname passes this check, only null fails it, whereas name, type and value
      // must be non-empty; a new or modified option counts as valid, one read and left unchanged does not.
      return
        !(
          opti_option <= 0
          || opti_pcname == null
          || string.IsNullOrEmpty(opti_bezeichnung)
          || string.IsNullOrEmpty(opti_typ)
          || !_OptionstypIstGueltig(opti_typ)
          || string.IsNullOrEmpty(opti_wert)
          || Status.Equals(ElementStatus.Unveraendert));
    }

    /// <summary>
    /// Prüft, ob für den angegebenen Typ einer Optionsen-Abbildung ein gültiger Wert verwendet wird.
    /// </summary>
    /// <param name="typ">Der zu prüfende Wert</param>
    /// <returns>true, wenn wert gültig, ansonsten false</returns>
    private bool _OptionstypIstGueltig(string typ)
    {
      // The comparison is ordinal and case-sensitive, so "c" or "C " fails; callers must pass a
      // non-null string, which IstGueltig ensures by checking IsNullOrEmpty first.
      return typ.Equals("C") || typ.Equals("N") || typ.Equals("L") || typ.Equals("D") || typ.Equals("T");
    }

    /// <summary>
    /// Erstellt die textuelle Darstellung dieser Instanz zu Anzeige oder Protokollierung.
    /// </summary>
    /// <returns>Textuelle Darstellung</returns>
    public override string ToString()
    {
      return $"{opti_option} - {opti_bezeichnung}: {opti_wert}, {Status}";
    }

    #region Equality 

    /// <summary>
    /// Indicates whether the current object is equal to another object of the same type.
    /// </summary>
    /// <param name="other">An object to compare with this object.</param>
    /// <returns>
    /// true if the current object is equal to the <paramref name="other" /> parameter; otherwise, false.
    /// </returns>
    public bool Equals(OptiKasse other)
    {
      if (ReferenceEquals(null, other))
      {
        return false;
      }

      if (ReferenceEquals(this, other))
      {
        return true;
      }

      // Equality covers every field including value, editor, edit date and Status, not just the
      // key fields, so two loads of the same option differ once either is edited.
      return this._opti_mandant == other._opti_mandant && this._opti_option == other._opti_option && this._opti_userid == other._opti_userid && string.Equals(this._opti_pcname, other._opti_pcname) && string.Equals(this._opti_bezeichnung, other._opti_bezeichnung) && string.Equals(this._opti_typ, other._opti_typ) && string.Equals(this._opti_wert, other._opti_wert) && this._opti_editor == other._opti_editor && this._opti_editdat.Equals(other._opti_editdat) && Equals(this.Status, other.Status);
    }

    /// <summary>
    /// Determines whether the specified <see cref="object" />, is equal to this instance.
    /// </summary>
    /// <param name="obj">The <see cref="object" /> to compare with this instance.</param>
    /// <returns>
    ///   <c>true</c> if the specified <see cref="object" /> is equal to this instance; otherwise, <c>false</c>.
    /// </returns>
    public override bool Equals(object obj)
    {
      if (ReferenceEquals(null, obj))
      {
        return false;
      }
      if (ReferenceEquals(this, obj))
      {
        return true;
      }
      // Exact type match is required, so a derived type is never equal to an OptiKasse even with
      // identical fields.
      if (obj.GetType() != this.GetType())
      {
        return false;
      }
      return Equals((OptiKasse)obj);
    }

    /// <summary>
    /// Serves as a hash function for a particular type.
    /// </summary>
    /// <returns>
    /// A hash code for the current <see cref="T:System.Object" />.
    /// </returns>
    public override int GetHashCode()
    {
      // Overflow from multiplying by 397 is intended and wraps instead of throwing.
      unchecked
      {
        // Status is part of Equals but not of the hash; this is allowed since equal objects still
        // hash alike, but the hash changes whenever any field is set, so instances must not be
        // mutated while held in a hash-based collection.
        var hashCode = this._opti_mandant.GetHashCode();
        hashCode = (hashCode * 397) ^ this._opti_option.GetHashCode();
        hashCode = (hashCode * 397) ^ this._opti_userid.GetHashCode();
        hashCode = (hashCode * 397) ^ (this._opti_pcname != null ? this._opti_pcname.GetHashCode() : 0);
        hashCode = (hashCode * 397) ^ (this._opti_bezeichnung != null ? this._opti_bezeichnung.GetHashCode() : 0);
        hashCode = (hashCode * 397) ^ (this._opti_typ != null ? this._opti_typ.GetHashCode() : 0);
        hashCode = (hashCode * 397) ^ (this._opti_wert != null ? this._opti_wert.GetHashCode() : 0);
        hashCode = (hashCode * 397) ^ this._opti_editor.GetHashCode();
        hashCode = (hashCode * 397) ^ this._opti_editdat.GetHashCode();
        return hashCode;
      }
    }

    /// <summary>
    /// Indicates whether the values of two specified <see cref="AbbildungBasis"/> objects are equal 
    /// </summary>
    /// <param name="left">The left side.</param>
    /// <param name="right">The right side.</param>
    /// <returns>
    /// true if the valuses of two <see cref="AbbildungBasis"/>objects are equal; otherwise, false.
    /// </returns>
    // ReSharper disable once RedundantNameQualifier
    public static bool operator ==(OptiKasse left, OptiKasse right)
    {
      // object.Equals handles null on either side before calling the overridden Equals, so
      // comparing with null never throws.
      return object.Equals(left, right);
    }

    /// <summary>
    /// Indicates whether the values of two specified <see cref="AbbildungBasis"/> objects are not equal 
    /// </summary>
    /// <param name="left">The left side.</param>
    /// <param name="right">The right side.</param>
    /// <returns>
    /// true if the valuses of two <see cref="AbbildungBasis"/>objects are not equal; otherwise, false.
    /// </returns>
    // ReSharper disable once RedundantNameQualifier
    public static bool operator !=(OptiKasse left, OptiKasse right)
    {
      return !object.Equals(left, right);
    }

    #endregion

    #region Explizite Methoden
  
    /// <summary>
    /// Erstellt die ID für diese Abbildung. Die Id wird aus den Datenschlüssel-Feldern gebildet.
    /// </summary>
    /// <returns>Die ID</returns>
    protected override Dictionary<string, object> _ErmittleID()
    {
      // The ID uses option, user and PC name only, not the tenant; two tenants with the same three
      // values get the same ID.
      return this.ErzeugeID("opti_option", this.opti_option, "opti_userid", this.opti_userid, "opti_pcname", this.opti_pcname);
    }

    #endregion
  }
}
