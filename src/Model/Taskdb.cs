/*
 * Maps one row of dbo.tblTask to an object that LINQ to SQL can track. Each column has a backing
 * field and a property whose setter raises PropertyChanging before a real change and
 * PropertyChanged after it, with partial hook methods around both. The key is composite, made of
 * FFactory, FIEOPENGID and FSEQNO. FIEOPENGID also serves as the foreign key of the Modeldb
 * association, whose setter keeps the key field and both sides of the relationship in step.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.ComponentModel;
using System;

namespace assembly_line_balance_demo_ga_dp_obrato_2013.Model
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tblTask")]
	public partial class Taskdb : INotifyPropertyChanging, INotifyPropertyChanged
	{	
		/// <summary>
		/// One shared args instance with an empty property name serves every PropertyChanging
		/// event, so listeners learn that something will change but not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		#region Private Fields

		private string _FFactory;
		private decimal _FIEOPENGID;
		private decimal _FSEQNO;
		private string _FTaskName;
		/// <summary>
		/// Nullable fields match the columns declared without NOT NULL, and a database null arrives
		/// here as null.
		/// </summary>
		private System.Nullable<decimal> _FStdTime;
		private System.Nullable<char> _FTaskTechLvl;
		private System.Nullable<char> _FTaskTechScl;
		private string _FMCMainID;
		private string _FMCSubID;
		private string _FMCTypeName;
		private System.Nullable<decimal> _FTaskPrecedence1;
		private System.Nullable<decimal> _FTaskPrecedence2;
		private System.Nullable<decimal> _FTaskPrecedence3;
		private System.Nullable<decimal> _FTaskPrecedence4;
		private System.Nullable<decimal> _FTaskPrecedence5;
		/// <summary>
		/// Holds the related Modeldb row, while FIEOPENGID holds the same key as a plain value.
		/// </summary>
		private EntityRef<Modeldb> _Modeldb;

		#endregion

		#region Extensibility Method Definitions
		/// <summary>
		/// These hooks do nothing unless another part of this partial class implements them. Each
		/// Changing hook receives the new value before the field is written, and each Changed hook
		/// runs afterwards.
		/// </summary>
		partial void OnCreated();
		partial void OnFFactoryChanging(string value);
		partial void OnFFactoryChanged();
		partial void OnFIEOPENGIDChanging(decimal value);
		partial void OnFIEOPENGIDChanged();
		partial void OnFSEQNOChanging(decimal value);
		partial void OnFSEQNOChanged();
		partial void OnFTaskNameChanging(string value);
		partial void OnFTaskNameChanged();
		partial void OnFStdTimeChanging(System.Nullable<decimal> value);
		partial void OnFStdTimeChanged();
		partial void OnFTaskTechLvlChanging(System.Nullable<char> value);
		partial void OnFTaskTechLvlChanged();
		partial void OnFTaskTechSclChanging(System.Nullable<char> value);
		partial void OnFTaskTechSclChanged();
		partial void OnFMCMainIDChanging(string value);
		partial void OnFMCMainIDChanged();
		partial void OnFMCSubIDChanging(string value);
		partial void OnFMCSubIDChanged();
		partial void OnFMCTypeNameChanging(string value);
		partial void OnFMCTypeNameChanged();
		partial void OnFTaskPrecedence1Changing(System.Nullable<decimal> value);
		partial void OnFTaskPrecedence1Changed();
		partial void OnFTaskPrecedence2Changing(System.Nullable<decimal> value);
		partial void OnFTaskPrecedence2Changed();
		partial void OnFTaskPrecedence3Changing(System.Nullable<decimal> value);
		partial void OnFTaskPrecedence3Changed();
		partial void OnFTaskPrecedence4Changing(System.Nullable<decimal> value);
		partial void OnFTaskPrecedence4Changed();
		partial void OnFTaskPrecedence5Changing(System.Nullable<decimal> value);
		partial void OnFTaskPrecedence5Changed();
		#endregion

		public Taskdb()
		{
			// Starts with an empty reference, so HasLoadedOrAssignedValue is false until the
			// relationship is loaded or assigned.
			this._Modeldb = default(EntityRef<Modeldb>);
			OnCreated();
		}

		/// <summary>
		/// This is the first part of the composite primary key; CanBeNull=false tells LINQ to SQL
		/// the column cannot hold null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FFactory", DbType="NVarChar(16) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string FFactory
		{
			get
			{
				return this._FFactory;
			}
			set
			{
				// String != compares contents, so assigning an equal string raises no events and
				// leaves the entity unchanged.
				if ((this._FFactory != value))
				{
					this.OnFFactoryChanging(value);
					// The changing event must fire before the field is written so a tracking
					// context can record the old value. The hooks and events run only on a real
					// change.
					this.SendPropertyChanging();
					this._FFactory = value;
					this.SendPropertyChanged("FFactory");
					this.OnFFactoryChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FIEOPENGID", DbType="Decimal(10,0) NOT NULL", IsPrimaryKey=true)]
		public decimal FIEOPENGID
		{
			get
			{
				return this._FIEOPENGID;
			}
			set
			{
				if ((this._FIEOPENGID != value))
				{
					// Once the related Modeldb is loaded or assigned, the key changes only through
					// the Modeldb property, which writes the field directly; setting the key here
					// then throws instead.
					if (this._Modeldb.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnFIEOPENGIDChanging(value);
					this.SendPropertyChanging();
					this._FIEOPENGID = value;
					this.SendPropertyChanged("FIEOPENGID");
					this.OnFIEOPENGIDChanged();
				}
			}
		}
		
		/// <summary>
		/// This is the third part of the key; Decimal(3,0) allows whole numbers of at most three
		/// digits, from -999 to 999.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FSEQNO", DbType="Decimal(3,0) NOT NULL", IsPrimaryKey=true)]
		public decimal FSEQNO
		{
			get
			{
				return this._FSEQNO;
			}
			set
			{
				if ((this._FSEQNO != value))
				{
					this.OnFSEQNOChanging(value);
					this.SendPropertyChanging();
					this._FSEQNO = value;
					this.SendPropertyChanged("FSEQNO");
					this.OnFSEQNOChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FTaskName", DbType="NVarChar(100)")]
		public string FTaskName
		{
			get
			{
				return this._FTaskName;
			}
			set
			{
				if ((this._FTaskName != value))
				{
					this.OnFTaskNameChanging(value);
					this.SendPropertyChanging();
					this._FTaskName = value;
					this.SendPropertyChanged("FTaskName");
					this.OnFTaskNameChanged();
				}
			}
		}
		
		/// <summary>
		/// Decimal(18,2) keeps two places after the point, and null means no value was stored.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FStdTime", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> FStdTime
		{
			get
			{
				return this._FStdTime;
			}
			set
			{
				// Lifted != on nullable values treats two nulls as equal and treats null versus a
				// number as different, so clearing a set value still raises both events.
				if ((this._FStdTime != value))
				{
					this.OnFStdTimeChanging(value);
					this.SendPropertyChanging();
					this._FStdTime = value;
					this.SendPropertyChanged("FStdTime");
					this.OnFStdTimeChanged();
				}
			}
		}
		
		/// <summary>
		/// NChar(1) maps to a single nullable char.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FTaskTechLvl", DbType="NChar(1)")]
		public System.Nullable<char> FTaskTechLvl
		{
			get
			{
				return this._FTaskTechLvl;
			}
			set
			{
				if ((this._FTaskTechLvl != value))
				{
					this.OnFTaskTechLvlChanging(value);
					this.SendPropertyChanging();
					this._FTaskTechLvl = value;
					this.SendPropertyChanged("FTaskTechLvl");
					this.OnFTaskTechLvlChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FTaskTechScl", DbType="NChar(1)")]
		public System.Nullable<char> FTaskTechScl
		{
			get
			{
				return this._FTaskTechScl;
			}
			set
			{
				if ((this._FTaskTechScl != value))
				{
					this.OnFTaskTechSclChanging(value);
					this.SendPropertyChanging();
					this._FTaskTechScl = value;
					this.SendPropertyChanged("FTaskTechScl");
					this.OnFTaskTechSclChanged();
				}
			}
		}
		
		/// <summary>
		/// A required three-character column; CanBeNull=false means LINQ to SQL treats null as
		/// invalid here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FMCMainID", DbType="NVarChar(3) NOT NULL", CanBeNull=false)]
		public string FMCMainID
		{
			get
			{
				return this._FMCMainID;
			}
			set
			{
				if ((this._FMCMainID != value))
				{
					this.OnFMCMainIDChanging(value);
					this.SendPropertyChanging();
					this._FMCMainID = value;
					this.SendPropertyChanged("FMCMainID");
					this.OnFMCMainIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FMCSubID", DbType="NVarChar(3) NOT NULL", CanBeNull=false)]
		public string FMCSubID
		{
			get
			{
				return this._FMCSubID;
			}
			set
			{
				if ((this._FMCSubID != value))
				{
					this.OnFMCSubIDChanging(value);
					this.SendPropertyChanging();
					this._FMCSubID = value;
					this.SendPropertyChanged("FMCSubID");
					this.OnFMCSubIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FMCTypeName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string FMCTypeName
		{
			get
			{
				return this._FMCTypeName;
			}
			set
			{
				if ((this._FMCTypeName != value))
				{
					this.OnFMCTypeNameChanging(value);
					this.SendPropertyChanging();
					this._FMCTypeName = value;
					this.SendPropertyChanged("FMCTypeName");
					this.OnFMCTypeNameChanged();
				}
			}
		}
		
		/// <summary>
		/// The five FTaskPrecedence columns have the same Decimal(3,0) shape as FSEQNO but are
		/// nullable, so a row may fill any number of them.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FTaskPrecedence1", DbType="Decimal(3,0)")]
		public System.Nullable<decimal> FTaskPrecedence1
		{
			get
			{
				return this._FTaskPrecedence1;
			}
			set
			{
				if ((this._FTaskPrecedence1 != value))
				{
					this.OnFTaskPrecedence1Changing(value);
					this.SendPropertyChanging();
					this._FTaskPrecedence1 = value;
					this.SendPropertyChanged("FTaskPrecedence1");
					this.OnFTaskPrecedence1Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FTaskPrecedence2", DbType="Decimal(3,0)")]
		public System.Nullable<decimal> FTaskPrecedence2
		{
			get
			{
				return this._FTaskPrecedence2;
			}
			set
			{
				if ((this._FTaskPrecedence2 != value))
				{
					this.OnFTaskPrecedence2Changing(value);
					this.SendPropertyChanging();
					this._FTaskPrecedence2 = value;
					this.SendPropertyChanged("FTaskPrecedence2");
					this.OnFTaskPrecedence2Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FTaskPrecedence3", DbType="Decimal(3,0)")]
		public System.Nullable<decimal> FTaskPrecedence3
		{
			get
			{
				return this._FTaskPrecedence3;
			}
			set
			{
				if ((this._FTaskPrecedence3 != value))
				{
					this.OnFTaskPrecedence3Changing(value);
					this.SendPropertyChanging();
					this._FTaskPrecedence3 = value;
					this.SendPropertyChanged("FTaskPrecedence3");
					this.OnFTaskPrecedence3Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FTaskPrecedence4", DbType="Decimal(3,0)")]
		public System.Nullable<decimal> FTaskPrecedence4
		{
			get
			{
				return this._FTaskPrecedence4;
			}
			set
			{
				if ((this._FTaskPrecedence4 != value))
				{
					this.OnFTaskPrecedence4Changing(value);
					this.SendPropertyChanging();
					this._FTaskPrecedence4 = value;
					this.SendPropertyChanged("FTaskPrecedence4");
					this.OnFTaskPrecedence4Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FTaskPrecedence5", DbType="Decimal(3,0)")]
		public System.Nullable<decimal> FTaskPrecedence5
		{
			get
			{
				return this._FTaskPrecedence5;
			}
			set
			{
				if ((this._FTaskPrecedence5 != value))
				{
					this.OnFTaskPrecedence5Changing(value);
					this.SendPropertyChanging();
					this._FTaskPrecedence5 = value;
					this.SendPropertyChanged("FTaskPrecedence5");
					this.OnFTaskPrecedence5Changed();
				}
			}
		}
		
		/// <summary>
		/// Links to the Modeldb row whose FIEOPEngID equals this row's FIEOPENGID; this side holds
		/// the foreign key.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tblModel_tblTask", Storage="_Modeldb", ThisKey="FIEOPENGID", OtherKey="FIEOPEngID", IsForeignKey=true)]
		public Modeldb Modeldb
		{
			get
			{
				return this._Modeldb.Entity;
			}
			set
			{
				Modeldb previousValue = this._Modeldb.Entity;
				// The block runs when the target differs, or when nothing has been loaded or
				// assigned yet, so a first assignment of null is still applied.
				if (((previousValue != value) 
							|| (this._Modeldb.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the old side's Remove and set before the
						// new side's Add. A call back into this setter from those collections
						// therefore finds the value already in place and skips the block.
						this._Modeldb.Entity = null;
						previousValue.Taskdbs.Remove(this);
					}
					this._Modeldb.Entity = value;
					if ((value != null))
					{
						value.Taskdbs.Add(this);
						// The key field is written directly, which skips the FIEOPENGID setter's
						// guard and events; detaching sets the key to 0.
						this._FIEOPENGID = value.FIEOPEngID;
					}
					else
					{
						this._FIEOPENGID = default(decimal);
					}
					// The event names the association rather than FIEOPENGID, even though the key
					// field changed as well.
					this.SendPropertyChanged("Modeldb");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			// When no handler is attached the event is null and nothing is raised.
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// Each call creates a new args object that carries the changed property's name.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
