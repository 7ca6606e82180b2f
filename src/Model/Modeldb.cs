/*
 * LINQ to SQL entity for one row of dbo.tblModel, keyed by the decimal FIEOPEngID, holding
 * descriptive text, several nullable decimal figures and name/date pairs stored as strings. Every
 * column setter follows the same pattern: it does nothing when the new value equals the stored
 * one, otherwise it raises PropertyChanging, writes the backing field, then raises PropertyChanged
 * with the property name, which is how a DataContext and bound views learn of edits. The Taskdbs
 * set links this row to its Taskdb rows through FIEOPEngID, and its attach and detach callbacks
 * keep each child's Modeldb back-reference in step with set membership.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.ComponentModel;

namespace assembly_line_balance_demo_ga_dp_obrato_2013.Model
{
	/// <summary>
	/// Storage names in the column attributes point LINQ to SQL at the private fields, so filling
	/// an entity from a query writes the fields directly and raises no change events; only code
	/// that sets the properties does.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tblModel")]
	public class Modeldb : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name is reused for every PropertyChanging
		/// call, so listeners learn that the entity is about to change but not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _FFctyComb;
		
		/// <summary>
		/// Primary key value; as a non-nullable decimal it is 0 until set, matching the NOT NULL
		/// column, and it is also the ThisKey side of the task association below.
		/// </summary>
		private decimal _FIEOPEngID;
		
		/// <summary>
		/// Nullable decimals map the nullable columns, so a null here stays SQL NULL rather than
		/// becoming 0.
		/// </summary>
		private System.Nullable<decimal> _FProdID;
		
		private System.Nullable<decimal> _FVERNO;
		
		private string _FDesc;
		
		private System.Nullable<decimal> _Fneed_zcl;
		
		private System.Nullable<decimal> _Fslc_s;
		
		private System.Nullable<decimal> _Fneedrs_tot;
		
		private System.Nullable<decimal> _FAllowance;
		
		private System.Nullable<decimal> _FWorking_Hour;
		
		private System.Nullable<decimal> _FTaktTime;
		
		private string _FBuilder;
		
		/// <summary>
		/// Date columns are NVarChar(50), so dates are held as free text and this class does no
		/// parsing or format check on them.
		/// </summary>
		private string _FBDate;
		
		private string _FReviser;
		
		private string _FRDate;
		
		private string _FReleaser;
		
		private string _FReleaseDate;
		
		private string _FTransfer;
		
		private string _FTransferDate;

		/// <summary>
		/// Child task rows; the set is created once in the constructor and is never replaced, only
		/// refilled through the Taskdbs setter.
		/// </summary>
		private EntitySet<Taskdb> _Taskdbs;

		public Modeldb()
		{
			// Passing the two callbacks makes the set call attach_Taskdbs on every add and
			// detach_Taskdbs on every remove, which keeps each child's Modeldb pointing at the
			// right parent.
			this._Taskdbs = new EntitySet<Taskdb>(new Action<Taskdb>(this.attach_Taskdbs), new Action<Taskdb>(this.detach_Taskdbs));
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FFctyComb", DbType="NVarChar(16)")]
		public string FFctyComb
		{
			get
			{
				return this._FFctyComb;
			}
			set
			{
				// String != compares contents, so assigning an equal string, or null over null,
				// raises no events.
				if ((this._FFctyComb != value))
				{
					// Changing fires before the field is written so a change tracker can capture
					// the entity while it still holds the old value.
					this.SendPropertyChanging();
					this._FFctyComb = value;
					this.SendPropertyChanged("FFctyComb");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FIEOPEngID", DbType="Decimal(10,0) NOT NULL", IsPrimaryKey=true)]
		public decimal FIEOPEngID
		{
			get
			{
				return this._FIEOPEngID;
			}
			set
			{
				if ((this._FIEOPEngID != value))
				{
					this.SendPropertyChanging();
					this._FIEOPEngID = value;
					this.SendPropertyChanged("FIEOPEngID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FProdID", DbType="Decimal(10,0)")]
		public System.Nullable<decimal> FProdID
		{
			get
			{
				return this._FProdID;
			}
			set
			{
				// Lifted comparison on nullable decimals: null to null is not a change, while 5 to
				// null or null to 5 raises both events; 1.0 and 1.00 compare equal, so that swap
				// raises nothing either.
				if ((this._FProdID != value))
				{
					this.SendPropertyChanging();
					this._FProdID = value;
					this.SendPropertyChanged("FProdID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FVERNO", DbType="Decimal(10,0)")]
		public System.Nullable<decimal> FVERNO
		{
			get
			{
				return this._FVERNO;
			}
			set
			{
				if ((this._FVERNO != value))
				{
					this.SendPropertyChanging();
					this._FVERNO = value;
					this.SendPropertyChanged("FVERNO");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FDesc", DbType="NVarChar(50)")]
		public string FDesc
		{
			get
			{
				return this._FDesc;
			}
			set
			{
				if ((this._FDesc != value))
				{
					this.SendPropertyChanging();
					this._FDesc = value;
					this.SendPropertyChanged("FDesc");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Fneed_zcl", DbType="Decimal(10,0)")]
		public System.Nullable<decimal> Fneed_zcl
		{
			get
			{
				return this._Fneed_zcl;
			}
			set
			{
				if ((this._Fneed_zcl != value))
				{
					this.SendPropertyChanging();
					this._Fneed_zcl = value;
					this.SendPropertyChanged("Fneed_zcl");
				}
			}
		}
		
		/// <summary>
		/// Decimal(10,2) columns hold up to eight digits before the point and two after; the setter
		/// itself applies no range or scale check.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Fslc_s", DbType="Decimal(10,2)")]
		public System.Nullable<decimal> Fslc_s
		{
			get
			{
				return this._Fslc_s;
			}
			set
			{
				if ((this._Fslc_s != value))
				{
					this.SendPropertyChanging();
					this._Fslc_s = value;
					this.SendPropertyChanged("Fslc_s");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Fneedrs_tot", DbType="Decimal(10,2)")]
		public System.Nullable<decimal> Fneedrs_tot
		{
			get
			{
				return this._Fneedrs_tot;
			}
			set
			{
				if ((this._Fneedrs_tot != value))
				{
					this.SendPropertyChanging();
					this._Fneedrs_tot = value;
					this.SendPropertyChanged("Fneedrs_tot");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FAllowance", DbType="Decimal(10,2)")]
		public System.Nullable<decimal> FAllowance
		{
			get
			{
				return this._FAllowance;
			}
			set
			{
				if ((this._FAllowance != value))
				{
					this.SendPropertyChanging();
					this._FAllowance = value;
					this.SendPropertyChanged("FAllowance");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FWorking_Hour", DbType="Decimal(10,2)")]
		public System.Nullable<decimal> FWorking_Hour
		{
			get
			{
				return this._FWorking_Hour;
			}
			set
			{
				if ((this._FWorking_Hour != value))
				{
					this.SendPropertyChanging();
					this._FWorking_Hour = value;
					this.SendPropertyChanged("FWorking_Hour");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FTaktTime", DbType="Decimal(10,2)")]
		public System.Nullable<decimal> FTaktTime
		{
			get
			{
				return this._FTaktTime;
			}
			set
			{
				if ((this._FTaktTime != value))
				{
					this.SendPropertyChanging();
					this._FTaktTime = value;
					this.SendPropertyChanged("FTaktTime");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FBuilder", DbType="NVarChar(50)")]
		public string FBuilder
		{
			get
			{
				return this._FBuilder;
			}
			set
			{
				if ((this._FBuilder != value))
				{
					this.SendPropertyChanging();
					this._FBuilder = value;
					this.SendPropertyChanged("FBuilder");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FBDate", DbType="NVarChar(50)")]
		public string FBDate
		{
			get
			{
				return this._FBDate;
			}
			set
			{
				if ((this._FBDate != value))
				{
					this.SendPropertyChanging();
					this._FBDate = value;
					this.SendPropertyChanged("FBDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FReviser", DbType="NVarChar(50)")]
		public string FReviser
		{
			get
			{
				return this._FReviser;
			}
			set
			{
				if ((this._FReviser != value))
				{
					this.SendPropertyChanging();
					this._FReviser = value;
					this.SendPropertyChanged("FReviser");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FRDate", DbType="NVarChar(50)")]
		public string FRDate
		{
			get
			{
				return this._FRDate;
			}
			set
			{
				if ((this._FRDate != value))
				{
					this.SendPropertyChanging();
					this._FRDate = value;
					this.SendPropertyChanged("FRDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FReleaser", DbType="NVarChar(50)")]
		public string FReleaser
		{
			get
			{
				return this._FReleaser;
			}
			set
			{
				if ((this._FReleaser != value))
				{
					this.SendPropertyChanging();
					this._FReleaser = value;
					this.SendPropertyChanged("FReleaser");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FReleaseDate", DbType="NVarChar(50)")]
		public string FReleaseDate
		{
			get
			{
				return this._FReleaseDate;
			}
			set
			{
				if ((this._FReleaseDate != value))
				{
					this.SendPropertyChanging();
					this._FReleaseDate = value;
					this.SendPropertyChanged("FReleaseDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FTransfer", DbType="NVarChar(50)")]
		public string FTransfer
		{
			get
			{
				return this._FTransfer;
			}
			set
			{
				if ((this._FTransfer != value))
				{
					this.SendPropertyChanging();
					this._FTransfer = value;
					this.SendPropertyChanged("FTransfer");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FTransferDate", DbType="NVarChar(50)")]
		public string FTransferDate
		{
			get
			{
				return this._FTransferDate;
			}
			set
			{
				if ((this._FTransferDate != value))
				{
					this.SendPropertyChanging();
					this._FTransferDate = value;
					this.SendPropertyChanged("FTransferDate");
				}
			}
		}

		/// <summary>
		/// ThisKey FIEOPEngID here is matched against FIEOPENGID on Taskdb, so a task belongs to
		/// the model whose primary key equals its FIEOPENGID.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tblModel_tblTask", Storage="_Taskdbs", ThisKey="FIEOPEngID", OtherKey="FIEOPENGID")]
		public EntitySet<Taskdb> Taskdbs
		{
			get
			{
				return this._Taskdbs;
			}
			set
			{
				// Assign loads the given items into the existing set instead of swapping the
				// field, so the attach and detach callbacks wired in the constructor keep firing.
				this._Taskdbs.Assign(value);
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// The null check skips raising when nothing has subscribed; the method is virtual so a
		/// subclass can change how notification is sent.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// Unlike the changing event, each changed notification allocates new args carrying
				// the property name, so bound views can refresh just that property.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		private void attach_Taskdbs(Taskdb entity)
		{
			// The parent signals that it is about to change before the child's back-reference is
			// set, so the tracker sees this model as modified when its task set grows.
			this.SendPropertyChanging();
			entity.Modeldb = this;
		}
		
		private void detach_Taskdbs(Taskdb entity)
		{
			this.SendPropertyChanging();
			// Clearing the back-reference on removal leaves the task with no owning model in
			// memory.
			entity.Modeldb = null;
		}
	}
}
#pragma warning restore 1591
