/*
 * Holds a CommercialDocument's decimal amounts, enum settings, Guid and int values, DateTime
 * values, flags and strings as public properties over private fields. Every getter returns its
 * field, and every setter assigns its field directly with no validation, conversion or
 * recalculation, so no property ever changes another. Most properties carry [Persisted]. The nine
 * that do not have private setters, so only code inside CommercialDocument can assign them. No
 * call order is required: each value stays as last assigned.
 */
using DevExpress.Xpo;
using System;

#pragma warning disable 1591

    internal partial class CommercialDocument : BusinessObject
    {
        /// <summary>
        /// Decimal setters accept any value, including zero and negatives, and store it without
        /// rounding, so any rounding must be done before assignment.
        /// </summary>
        [Persisted]
        public decimal CelkemBDPH_SnizenaSazba_DM
        {
            get
            {
                return amountTa;
            }
            set
            {
                amountTa = value;
            }
        }

        /// <summary>
        /// These amounts come in pairs of a name and the same name with _DM, each backed by its own
        /// field (here amountTb and amountTc). Writing CelkemBDPH_ZakladniSazba leaves
        /// CelkemBDPH_ZakladniSazba_DM untouched, so code that fills one of a pair must fill its
        /// partner itself.
        /// </summary>
        [Persisted]
        public decimal CelkemBDPH_ZakladniSazba
        {
            get
            {
                return amountTb;
            }
            set
            {
                amountTb = value;
            }
        }

        [Persisted]
        public decimal CelkemBDPH_ZakladniSazba_DM
        {
            get
            {
                return amountTc;
            }
            set
            {
                amountTc = value;
            }
        }

        [Persisted]
        public decimal CelkemBDPH_Dalsi1Sazba
        {
            get
            {
                return amountTd;
            }
            set
            {
                amountTd = value;
            }
        }

        [Persisted]
        public decimal CelkemBDPH_Dalsi1Sazba_DM
        {
            get
            {
                return amountTe;
            }
            set
            {
                amountTe = value;
            }
        }

        /// <summary>
        /// Each CelkemDPH_ amount has its own field and is not derived from the CelkemBDPH_ amount
        /// of the same suffix; whatever keeps them consistent must run before these setters are
        /// called.
        /// </summary>
        [Persisted]
        public decimal CelkemDPH_SnizenaSazba
        {
            get
            {
                return amountTf;
            }
            set
            {
                amountTf = value;
            }
        }

        [Persisted]
        public decimal CelkemDPH_SnizenaSazba_DM
        {
            get
            {
                return amountTg;
            }
            set
            {
                amountTg = value;
            }
        }

        [Persisted]
        public decimal CelkemDPH_ZakladniSazba
        {
            get
            {
                return amountTh;
            }
            set
            {
                amountTh = value;
            }
        }

        [Persisted]
        public decimal CelkemDPH_ZakladniSazba_DM
        {
            get
            {
                return amountTi;
            }
            set
            {
                amountTi = value;
            }
        }

        [Persisted]
        public decimal CelkemDPH_Dalsi1Sazba
        {
            get
            {
                return amountTj;
            }
            set
            {
                amountTj = value;
            }
        }

        [Persisted]
        public decimal CelkemDPH_Dalsi1Sazba_DM
        {
            get
            {
                return amountTk;
            }
            set
            {
                amountTk = value;
            }
        }

        /// <summary>
        /// The CelkemSDPH_ amounts are stored, not computed. Setting CelkemBDPH_ZakladniSazba to
        /// 100 and CelkemDPH_ZakladniSazba to 21 leaves CelkemSDPH_ZakladniSazba at its previous
        /// value rather than 121.
        /// </summary>
        [Persisted]
        public decimal CelkemSDPH_SnizenaSazba
        {
            get
            {
                return amountTl;
            }
            set
            {
                amountTl = value;
            }
        }

        [Persisted]
        public decimal CelkemSDPH_SnizenaSazba_DM
        {
            get
            {
                return amountTm;
            }
            set
            {
                amountTm = value;
            }
        }

        [Persisted]
        public decimal CelkemSDPH_ZakladniSazba
        {
            get
            {
                return amountTn;
            }
            set
            {
                amountTn = value;
            }
        }

        [Persisted]
        public decimal CelkemSDPH_ZakladniSazba_DM
        {
            get
            {
                return amountTo;
            }
            set
            {
                amountTo = value;
            }
        }

        [Persisted]
        public decimal CelkemSDPH_Dalsi1Sazba
        {
            get
            {
                return amountTp;
            }
            set
            {
                amountTp = value;
            }
        }

        [Persisted]
        public decimal CelkemSDPH_Dalsi1Sazba_DM
        {
            get
            {
                return amountTq;
            }
            set
            {
                amountTq = value;
            }
        }

        /// <summary>
        /// CelkemBDPH is not summed from the per-suffix CelkemBDPH_ amounts above; it returns only
        /// the value last assigned to amountTr.
        /// </summary>
        [Persisted]
        public decimal CelkemBDPH
        {
            get
            {
                return amountTr;
            }
            set
            {
                amountTr = value;
            }
        }

        [Persisted]
        public decimal CelkemBDPH_DM
        {
            get
            {
                return amountTs;
            }
            set
            {
                amountTs = value;
            }
        }

        [Persisted]
        public decimal CelkemSDPH
        {
            get
            {
                return amountTt;
            }
            set
            {
                amountTt = value;
            }
        }

        [Persisted]
        public decimal CelkemSDPH_DM
        {
            get
            {
                return amountTu;
            }
            set
            {
                amountTu = value;
            }
        }

        /// <summary>
        /// The setter stores any ZaokrouhleniTypeEnum value, including an integer cast that matches
        /// no named member, because nothing here checks that the value is defined.
        /// </summary>
        [Persisted]
        public ZaokrouhleniTypeEnum Zaokrouhleni
        {
            get
            {
                return zaokrouhleni;
            }
            set
            {
                zaokrouhleni = value;
            }
        }

        /// <summary>
        /// From here through VyseSlevySDPHCelkem_DM, setters are private and [Persisted] is absent.
        /// Outside code can read these amounts but never assign them, so their values come only
        /// from assignments made inside CommercialDocument.
        /// </summary>
        public decimal ProdejniCenaBDPHCelkemPredSlevou
        {
            get
            {
                return amountTw;
            }
            private set
            {
                amountTw = value;
            }
        }

        public decimal ProdejniCenaBDPHCelkemPredSlevou_DM
        {
            get
            {
                return amountTx;
            }
            private set
            {
                amountTx = value;
            }
        }

        public decimal ProdejniCenaSDPHCelkemPredSlevou
        {
            get
            {
                return amountTy;
            }
            private set
            {
                amountTy = value;
            }
        }

        public decimal ProdejniCenaSDPHCelkemPredSlevou_DM
        {
            get
            {
                return amountTz;
            }
            private set
            {
                amountTz = value;
            }
        }

        /// <summary>
        /// The VyseSlevy amounts have their own fields. Nothing here makes them equal to a
        /// difference of the PredSlevou amounts, so reading both gives whatever each was last set
        /// to.
        /// </summary>
        public decimal VyseSlevyBDPHCelkem
        {
            get
            {
                return amountUa;
            }
            private set
            {
                amountUa = value;
            }
        }

        public decimal VyseSlevyBDPHCelkem_DM
        {
            get
            {
                return amountUb;
            }
            private set
            {
                amountUb = value;
            }
        }

        public decimal VyseSlevySDPHCelkem
        {
            get
            {
                return amountUc;
            }
            private set
            {
                amountUc = value;
            }
        }

        public decimal VyseSlevySDPHCelkem_DM
        {
            get
            {
                return amountUd;
            }
            private set
            {
                amountUd = value;
            }
        }

        /// <summary>
        /// The Guid is stored as given, with no lookup or uniqueness check in this setter.
        /// </summary>
        [Persisted]
        public Guid Varianta_ID
        {
            get
            {
                return uniqueId;
            }
            set
            {
                uniqueId = value;
            }
        }

        /// <summary>
        /// Any int is accepted, zero and negative numbers included; this setter does not allocate
        /// or increment a sequence.
        /// </summary>
        [Persisted]
        public int Varianta_Cislo
        {
            get
            {
                return sequenceNumber;
            }
            set
            {
                sequenceNumber = value;
            }
        }

        /// <summary>
        /// The setter stores the string as given, null or longer than 50 characters included; it
        /// does no trimming or length check of its own against the LengthField value.
        /// </summary>
        [Persisted]
        [LengthField(50)]
        public string PredpokladanyTerminDod
        {
            get
            {
                return note;
            }
            set
            {
                note = value;
            }
        }

        /// <summary>
        /// VyseZaokrouhleni is a separate stored amount; changing Zaokrouhleni or RozpZaokrouhleni
        /// does not recompute it, and setting it does not change any total above.
        /// </summary>
        [Persisted]
        public decimal VyseZaokrouhleni
        {
            get
            {
                return amountUh;
            }
            set
            {
                amountUh = value;
            }
        }

        /// <summary>
        /// Like the amounts above, this flag has a private setter and no [Persisted], so it is set
        /// only from inside CommercialDocument.
        /// </summary>
        public bool ObsahujeVolitelnouPolozku
        {
            get
            {
                return flagUi;
            }
            private set
            {
                flagUi = value;
            }
        }

        /// <summary>
        /// The flag is only stored here; setting it does not generate or change any other property.
        /// </summary>
        [Persisted]
        public bool AutoVarSymbol
        {
            get
            {
                return autoVarSymbol;
            }
            set
            {
                autoVarSymbol = value;
            }
        }

        /// <summary>
        /// As with Varianta_ID, the Guid is kept as given without checking that it refers to
        /// anything.
        /// </summary>
        [Persisted]
        public Guid BankovniUcet_ID
        {
            get
            {
                return bankovniUcet_ID;
            }
            set
            {
                bankovniUcet_ID = value;
            }
        }

        /// <summary>
        /// PlatbaCelkem, PlatbaUhrazeno and PlatbaZbyvaUhradit are three independent fields.
        /// Assigning PlatbaCelkem = 1000 and PlatbaUhrazeno = 400 leaves PlatbaZbyvaUhradit at its
        /// old value rather than 600, so a caller must set all three.
        /// </summary>
        [Persisted]
        public decimal PlatbaCelkem
        {
            get
            {
                return amountUl;
            }
            set
            {
                amountUl = value;
            }
        }

        /// <summary>
        /// The flag does not switch which amount the payment getters return; PlatbaCelkem and
        /// PlatbaProcento are both kept and read back unchanged whatever it holds.
        /// </summary>
        [Persisted]
        public bool PlatbaPodleProcent
        {
            get
            {
                return flagUm;
            }
            set
            {
                flagUm = value;
            }
        }

        /// <summary>
        /// No range is enforced, so 0.5 and 50 are stored alike, and setting this value does not
        /// change PlatbaCelkem.
        /// </summary>
        [Persisted]
        public decimal PlatbaProcento
        {
            get
            {
                return amountUn;
            }
            set
            {
                amountUn = value;
            }
        }

        /// <summary>
        /// DateTime setters keep the time of day and the Kind exactly as passed, with no truncation
        /// to a date or conversion between local and UTC.
        /// </summary>
        [Persisted]
        public DateTime PlatbaDatumSplatnosti
        {
            get
            {
                return dateUo;
            }
            set
            {
                dateUo = value;
            }
        }

        [Persisted]
        public decimal PlatbaUhrazeno
        {
            get
            {
                return amountUp;
            }
            set
            {
                amountUp = value;
            }
        }

        /// <summary>
        /// This date is stored separately from PlatbaUhrazeno, so recording an amount paid does not
        /// fill it in.
        /// </summary>
        [Persisted]
        public DateTime PlatbaDatumUhrady
        {
            get
            {
                return dateUq;
            }
            set
            {
                dateUq = value;
            }
        }

        [Persisted]
        public decimal PlatbaZbyvaUhradit
        {
            get
            {
                return amountUr;
            }
            set
            {
                amountUr = value;
            }
        }

        /// <summary>
        /// Stored as given, like the other DateTime properties, with no check against
        /// PlatbaDatumSplatnosti or PlatbaDatumUhrady.
        /// </summary>
        [Persisted]
        public DateTime PrijatyDokladDatum
        {
            get
            {
                return dateUs;
            }
            set
            {
                dateUs = value;
            }
        }

        /// <summary>
        /// As with PredpokladanyTerminDod, the setter itself neither trims nor rejects strings
        /// longer than the LengthField value.
        /// </summary>
        [Persisted]
        [LengthField(50)]
        public string PrijatyDokladNadpis
        {
            get
            {
                return prijatyDokladNadpis;
            }
            set
            {
                prijatyDokladNadpis = value;
            }
        }

        /// <summary>
        /// A plain stored flag; setting it changes none of the payment amounts or dates.
        /// </summary>
        [Persisted]
        public bool ZalohovaFaktura
        {
            get
            {
                return flagUu;
            }
            set
            {
                flagUu = value;
            }
        }

        /// <summary>
        /// Some properties list [LengthField] before [Persisted] and others after it; C# gives the
        /// order of attributes on a member no meaning.
        /// </summary>
        [LengthField(255)]
        [Persisted]
        public string PlatbaPredmet
        {
            get
            {
                return platbaPredmet;
            }
            set
            {
                platbaPredmet = value;
            }
        }

        /// <summary>
        /// Any RozpusteniZaokrouhleniTypeEnum value is stored, including an undefined cast value,
        /// and VyseZaokrouhleni is not recalculated when it changes.
        /// </summary>
        [Persisted]
        public RozpusteniZaokrouhleniTypeEnum RozpZaokrouhleni
        {
            get
            {
                return rozpZaokrouhleni;
            }
            set
            {
                rozpZaokrouhleni = value;
            }
        }

        /// <summary>
        /// GlobalUzivPole1 through GlobalUzivPole10 each read and write their own string field,
        /// accept null, and do not check length in the setter.
        /// </summary>
        [LengthField(255)]
        [Persisted]
        public string GlobalUzivPole1
        {
            get
            {
                return globalUzivPole1;
            }
            set
            {
                globalUzivPole1 = value;
            }
        }

        [Persisted]
        [LengthField(255)]
        public string GlobalUzivPole2
        {
            get
            {
                return globalUzivPole2;
            }
            set
            {
                globalUzivPole2 = value;
            }
        }

        [LengthField(255)]
        [Persisted]
        public string GlobalUzivPole3
        {
            get
            {
                return globalUzivPole3;
            }
            set
            {
                globalUzivPole3 = value;
            }
        }

        [LengthField(255)]
        [Persisted]
        public string GlobalUzivPole4
        {
            get
            {
                return globalUzivPole4;
            }
            set
            {
                globalUzivPole4 = value;
            }
        }

        [LengthField(255)]
        [Persisted]
        public string GlobalUzivPole5
        {
            get
            {
                return globalUzivPole5;
            }
            set
            {
                globalUzivPole5 = value;
            }
        }

        [LengthField(255)]
        [Persisted]
        public string GlobalUzivPole6
        {
            get
            {
                return globalUzivPole6;
            }
            set
            {
                globalUzivPole6 = value;
            }
        }

        [LengthField(255)]
        [Persisted]
        public string GlobalUzivPole7
        {
            get
            {
                return globalUzivPole7;
            }
            set
            {
                globalUzivPole7 = value;
            }
        }

        [Persisted]
        [LengthField(255)]
        public string GlobalUzivPole8
        {
            get
            {
                return globalUzivPole8;
            }
            set
            {
                globalUzivPole8 = value;
            }
        }

        [LengthField(255)]
        [Persisted]
        public string GlobalUzivPole9
        {
            get
            {
                return globalUzivPole9;
            }
            set
            {
                globalUzivPole9 = value;
            }
        }

        [LengthField(255)]
        [Persisted]
        public string GlobalUzivPole10
        {
            get
            {
                return globalUzivPole10;
            }
            set
            {
                globalUzivPole10 = value;
            }
        }

        /// <summary>
        /// UzivPole1 through UzivPole7 use the fields textVh through textVn, which are separate
        /// from the GlobalUzivPole fields, so writing UzivPole1 leaves GlobalUzivPole1 unchanged.
        /// </summary>
        [LengthField(255)]
        [Persisted]
        public string UzivPole1
        {
            get
            {
                return textVh;
            }
            set
            {
                textVh = value;
            }
        }

        [Persisted]
        [LengthField(255)]
        public string UzivPole2
        {
            get
            {
                return textVi;
            }
            set
            {
                textVi = value;
            }
        }

        [Persisted]
        [LengthField(255)]
        public string UzivPole3
        {
            get
            {
                return textVj;
            }
            set
            {
                textVj = value;
            }
        }

        [Persisted]
        [LengthField(255)]
        public string UzivPole4
        {
            get
            {
                return textVk;
            }
            set
            {
                textVk = value;
            }
        }

        [Persisted]
        [LengthField(255)]
        public string UzivPole5
        {
            get
            {
                return textVl;
            }
            set
            {
                textVl = value;
            }
        }

        [LengthField(255)]
        [Persisted]
        public string UzivPole6
        {
            get
            {
                return textVm;
            }
            set
            {
                textVm = value;
            }
        }

        [LengthField(255)]
        [Persisted]
        public string UzivPole7
        {
            // Like the other UzivPole properties, UzivPole7 returns exactly what was last
            // assigned, null included.
            get
            {
                return textVn;
            }
            set
            {
                textVn = value;
            }
        }
    }
