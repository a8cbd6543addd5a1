using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;





namespace AcierProtocol
{
	[Serializable]
	[ProtoContract(Name="AchievementCategoryMapping")]
	public partial class AchievementCategoryMapping: IExtensible
	{
		private readonly List<AchievementCategoryMapping.Category> _categories;
		private IExtension extensionObject;
	
		public AchievementCategoryMapping()
		{
		}
		
		[Serializable]
		[ProtoContract(Name="Category")]
		public partial class Category: IExtensible
		{
			private string _id;
			private readonly List<AchievementCategoryMapping.Category> _subCategories;
			private IExtension extensionObject;
		
			public Category()
			{
			}
			
			[ProtoMember(1, IsRequired = false, Name="id", DataFormat = DataFormat.Default)]
			[DefaultValue("")]
			public string id
			{
				set { _id = value;}
			}

			[ProtoMember(2, Name="subCategories", DataFormat = DataFormat.Default)]
			public List<AchievementCategoryMapping.Category> subCategories
			{
				get { return _subCategories; }
			}
			
		}

		[ProtoMember(1, Name="categories", DataFormat = DataFormat.Default)]
		public List<AchievementCategoryMapping.Category> categories
		{
			get { return _categories; }
		}
		
	}
	
}
