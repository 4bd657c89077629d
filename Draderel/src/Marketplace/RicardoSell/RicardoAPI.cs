using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using CodeDom = System.CodeDom;
using ComponentModel = System.ComponentModel;
using Runtime = System.Runtime;
using ServiceModel = System.ServiceModel;

namespace Marketplace.RicardoSell
{
	[Serializable]
	[DebuggerStepThrough]
	[CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[Runtime.Serialization.DataContract(Name = "UpdateArticleBuyNowPriceParameter", Namespace = "http://ricardo.contracts")]
	public class UpdateArticleBuyNowPriceParameter : object, Runtime.Serialization.IExtensibleDataObject, ComponentModel.INotifyPropertyChanged
	{
		[NonSerialized]
		private Runtime.Serialization.ExtensionDataObject extensionDataField;

		[Runtime.Serialization.OptionalField]
		private Guid AntiforgeryTokenField;

		[Runtime.Serialization.OptionalField]
		private int ArticleIdField;

		[Runtime.Serialization.OptionalField]
		private decimal BuyNowPriceField;

		private PropertyChangedEventHandler propertyChangedField;

		[Browsable(false)]
		public Runtime.Serialization.ExtensionDataObject ExtensionData
		{
			get
			{
				return this.extensionDataField;
			}
			set
			{
				this.extensionDataField = value;
			}
		}

		[Runtime.Serialization.DataMember]
		public Guid AntiforgeryToken
		{
			get
			{
				return this.AntiforgeryTokenField;
			}
			set
			{
				if (!this.AntiforgeryTokenField.Equals(value))
				{
					this.AntiforgeryTokenField = value;
					this.RaisePropertyChanged("AntiforgeryToken");
				}
			}
		}

		[Runtime.Serialization.DataMember]
		public int ArticleId
		{
			get
			{
				return this.ArticleIdField;
			}
			set
			{
				if (!this.ArticleIdField.Equals(value))
				{
					this.ArticleIdField = value;
					this.RaisePropertyChanged("ArticleId");
				}
			}
		}

		[Runtime.Serialization.DataMember]
		public decimal BuyNowPrice
		{
			get
			{
				return this.BuyNowPriceField;
			}
			set
			{
				if (!this.BuyNowPriceField.Equals(value))
				{
					this.BuyNowPriceField = value;
					this.RaisePropertyChanged("BuyNowPrice");
				}
			}
		}

		public event PropertyChangedEventHandler PropertyChanged
		{
			add
			{
				this.propertyChangedField = (PropertyChangedEventHandler)Delegate.Combine(this.propertyChangedField, value);
			}
			remove
			{
				this.propertyChangedField = (PropertyChangedEventHandler)Delegate.Remove(this.propertyChangedField, value);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void RaisePropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler propertyChanged = this.propertyChangedField;
			if (propertyChanged != null)
			{
				propertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	[Serializable]
	[CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DebuggerStepThrough]
	[Runtime.Serialization.DataContract(Name = "UpdateArticleBuyNowPriceResult", Namespace = "http://ricardo.contracts")]
	public class UpdateArticleBuyNowPriceResult : object, Runtime.Serialization.IExtensibleDataObject, ComponentModel.INotifyPropertyChanged
	{
		[NonSerialized]
		private Runtime.Serialization.ExtensionDataObject extensionDataField;

		private PropertyChangedEventHandler propertyChangedField;

		[Browsable(false)]
		public Runtime.Serialization.ExtensionDataObject ExtensionData
		{
			get
			{
				return this.extensionDataField;
			}
			set
			{
				this.extensionDataField = value;
			}
		}

		public event PropertyChangedEventHandler PropertyChanged
		{
			add
			{
				this.propertyChangedField = (PropertyChangedEventHandler)Delegate.Combine(this.propertyChangedField, value);
			}
			remove
			{
				this.propertyChangedField = (PropertyChangedEventHandler)Delegate.Remove(this.propertyChangedField, value);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void RaisePropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler propertyChanged = this.propertyChangedField;
			if (propertyChanged != null)
			{
				propertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	[Serializable]
	[CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DebuggerStepThrough]
	[Runtime.Serialization.DataContract(Name = "UpdateClassifiedPicturesParameter", Namespace = "http://ricardo.contracts")]
	public class UpdateClassifiedPicturesParameter : object, Runtime.Serialization.IExtensibleDataObject, ComponentModel.INotifyPropertyChanged
	{
		[NonSerialized]
		private Runtime.Serialization.ExtensionDataObject extensionDataField;

		[Runtime.Serialization.OptionalField]
		private Guid AntiforgeryTokenField;

		[Runtime.Serialization.OptionalField]
		private int ClassifiedIdField;

		[Runtime.Serialization.OptionalField]
		private int[] ImageIndexesToDeleteField;

		[Runtime.Serialization.OptionalField]
		private ClassifiedPictureParameter[] PicturesField;

		private PropertyChangedEventHandler propertyChangedField;

		[Browsable(false)]
		public Runtime.Serialization.ExtensionDataObject ExtensionData
		{
			get
			{
				return this.extensionDataField;
			}
			set
			{
				this.extensionDataField = value;
			}
		}

		[Runtime.Serialization.DataMember]
		public Guid AntiforgeryToken
		{
			get
			{
				return this.AntiforgeryTokenField;
			}
			set
			{
				if (!this.AntiforgeryTokenField.Equals(value))
				{
					this.AntiforgeryTokenField = value;
					this.RaisePropertyChanged("AntiforgeryToken");
				}
			}
		}

		[Runtime.Serialization.DataMember]
		public int ClassifiedId
		{
			get
			{
				return this.ClassifiedIdField;
			}
			set
			{
				if (!this.ClassifiedIdField.Equals(value))
				{
					this.ClassifiedIdField = value;
					this.RaisePropertyChanged("ClassifiedId");
				}
			}
		}

		[Runtime.Serialization.DataMember]
		public int[] ImageIndexesToDelete
		{
			get
			{
				return this.ImageIndexesToDeleteField;
			}
			set
			{
				if (!ReferenceEquals(this.ImageIndexesToDeleteField, value))
				{
					this.ImageIndexesToDeleteField = value;
					this.RaisePropertyChanged("ImageIndexesToDelete");
				}
			}
		}

		[Runtime.Serialization.DataMember]
		public ClassifiedPictureParameter[] Pictures
		{
			get
			{
				return this.PicturesField;
			}
			set
			{
				if (!ReferenceEquals(this.PicturesField, value))
				{
					this.PicturesField = value;
					this.RaisePropertyChanged("Pictures");
				}
			}
		}

		public event PropertyChangedEventHandler PropertyChanged
		{
			add
			{
				this.propertyChangedField = (PropertyChangedEventHandler)Delegate.Combine(this.propertyChangedField, value);
			}
			remove
			{
				this.propertyChangedField = (PropertyChangedEventHandler)Delegate.Remove(this.propertyChangedField, value);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void RaisePropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler propertyChanged = this.propertyChangedField;
			if (propertyChanged != null)
			{
				propertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	[Serializable]
	[CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[Runtime.Serialization.DataContract(Name = "UpdateClassifiedPicturesResult", Namespace = "http://ricardo.contracts")]
	[DebuggerStepThrough]
	public class UpdateClassifiedPicturesResult : object, Runtime.Serialization.IExtensibleDataObject, ComponentModel.INotifyPropertyChanged
	{
		[NonSerialized]
		private Runtime.Serialization.ExtensionDataObject extensionDataField;

		private PropertyChangedEventHandler propertyChangedField;

		[Browsable(false)]
		public Runtime.Serialization.ExtensionDataObject ExtensionData
		{
			get
			{
				return this.extensionDataField;
			}
			set
			{
				this.extensionDataField = value;
			}
		}

		public event PropertyChangedEventHandler PropertyChanged
		{
			add
			{
				this.propertyChangedField = (PropertyChangedEventHandler)Delegate.Combine(this.propertyChangedField, value);
			}
			remove
			{
				this.propertyChangedField = (PropertyChangedEventHandler)Delegate.Remove(this.propertyChangedField, value);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void RaisePropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler propertyChanged = this.propertyChangedField;
			if (propertyChanged != null)
			{
				propertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	[Serializable]
	[Runtime.Serialization.KnownType(typeof(InsertPreviewConvertedClassifiedResult))]
	[DebuggerStepThrough]
	[CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[Runtime.Serialization.DataContract(Name = "InsertPreviewArticleResult", Namespace = "http://ricardo.contracts")]
	public class InsertPreviewArticleResult : object, Runtime.Serialization.IExtensibleDataObject, ComponentModel.INotifyPropertyChanged
	{
		[NonSerialized]
		private Runtime.Serialization.ExtensionDataObject extensionDataField;

		[Runtime.Serialization.OptionalField]
		private ArticleFeeResult ArticleFeeField;

		[Runtime.Serialization.OptionalField]
		private int PreviewArticleIdField;

		private PropertyChangedEventHandler propertyChangedField;

		[Browsable(false)]
		public Runtime.Serialization.ExtensionDataObject ExtensionData
		{
			get
			{
				return this.extensionDataField;
			}
			set
			{
				this.extensionDataField = value;
			}
		}

		[Runtime.Serialization.DataMember]
		public ArticleFeeResult ArticleFee
		{
			get
			{
				return this.ArticleFeeField;
			}
			set
			{
				if (!ReferenceEquals(this.ArticleFeeField, value))
				{
					this.ArticleFeeField = value;
					this.RaisePropertyChanged("ArticleFee");
				}
			}
		}

		[Runtime.Serialization.DataMember]
		public int PreviewArticleId
		{
			get
			{
				return this.PreviewArticleIdField;
			}
			set
			{
				if (!this.PreviewArticleIdField.Equals(value))
				{
					this.PreviewArticleIdField = value;
					this.RaisePropertyChanged("PreviewArticleId");
				}
			}
		}

		public event PropertyChangedEventHandler PropertyChanged
		{
			add
			{
				this.propertyChangedField = (PropertyChangedEventHandler)Delegate.Combine(this.propertyChangedField, value);
			}
			remove
			{
				this.propertyChangedField = (PropertyChangedEventHandler)Delegate.Remove(this.propertyChangedField, value);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void RaisePropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler propertyChanged = this.propertyChangedField;
			if (propertyChanged != null)
			{
				propertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	[Serializable]
	[DebuggerStepThrough]
	[CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[Runtime.Serialization.DataContract(Name = "InsertPreviewConvertedClassifiedResult", Namespace = "http://ricardo.contracts")]
	public class InsertPreviewConvertedClassifiedResult : InsertPreviewArticleResult
	{
	}

	[DebuggerStepThrough]
	[ComponentModel.EditorBrowsable(ComponentModel.EditorBrowsableState.Advanced)]
	[CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
	[ServiceModel.MessageContract(IsWrapped = true, WrapperName = "InsertArticle", WrapperNamespace = "http://ricardo.contracts")]
	public class CreateArticleRequest
	{
		[ServiceModel.MessageBodyMember(Namespace = "http://ricardo.contracts", Order = 0)]
		public InsertArticleParameter insertArticleParameter;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CreateArticleRequest()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CreateArticleRequest(InsertArticleParameter insertArticleParameter)
		{
			this.insertArticleParameter = insertArticleParameter;
		}
	}

	[ComponentModel.EditorBrowsable(ComponentModel.EditorBrowsableState.Advanced)]
	[DebuggerStepThrough]
	[ServiceModel.MessageContract(IsWrapped = true, WrapperName = "InsertArticleResponse", WrapperNamespace = "http://ricardo.contracts")]
	[CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
	public class CreateArticleResponse
	{
		[ServiceModel.MessageBodyMember(Namespace = "http://ricardo.contracts", Order = 0)]
		public InsertArticleResult InsertArticleResult;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CreateArticleResponse()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CreateArticleResponse(InsertArticleResult InsertArticleResult)
		{
			this.InsertArticleResult = InsertArticleResult;
		}
	}

	[ComponentModel.EditorBrowsable(ComponentModel.EditorBrowsableState.Advanced)]
	[DebuggerStepThrough]
	[CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
	[ServiceModel.MessageContract(IsWrapped = true, WrapperName = "UpdateArticle", WrapperNamespace = "http://ricardo.contracts")]
	public class ModifyArticleRequest
	{
		[ServiceModel.MessageBodyMember(Namespace = "http://ricardo.contracts", Order = 0)]
		public UpdateArticleParameter updateArticleParameter;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ModifyArticleRequest()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ModifyArticleRequest(UpdateArticleParameter updateArticleParameter)
		{
			this.updateArticleParameter = updateArticleParameter;
		}
	}

	[DebuggerStepThrough]
	[CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
	[ServiceModel.MessageContract(IsWrapped = true, WrapperName = "UpdateArticleResponse", WrapperNamespace = "http://ricardo.contracts")]
	[ComponentModel.EditorBrowsable(ComponentModel.EditorBrowsableState.Advanced)]
	public class ModifyArticleResponse
	{
		[ServiceModel.MessageBodyMember(Namespace = "http://ricardo.contracts", Order = 0)]
		public UpdateArticleResult UpdateArticleResult;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ModifyArticleResponse()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ModifyArticleResponse(UpdateArticleResult UpdateArticleResult)
		{
			this.UpdateArticleResult = UpdateArticleResult;
		}
	}
}
