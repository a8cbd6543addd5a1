/*
 * Protobuf-net contract for a tree of categories. The top-level list holds Category nodes, and
 * each node has a string id and a child list of the same Category type. The code puts no limit on
 * how deep the nesting goes. Every level keeps unknown fields across a round trip.
 */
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
		/// <summary>
		/// The root nodes. The list instance never changes, so callers add, remove or clear entries
		/// instead of replacing it.
		/// </summary>
		private readonly List<AchievementCategoryMapping.Category> _categories = new List<AchievementCategoryMapping.Category>();
		private IExtension extensionObject;
	
		public AchievementCategoryMapping()
		{
		}
		
		[Serializable]
		[ProtoContract(Name="Category")]
		public partial class Category: IExtensible
		{
			private string _id = "";
			/// <summary>
			/// Children have the same type as the roots, so walking the tree needs recursion or an
			/// explicit stack. An empty list marks a leaf and adds nothing to the wire.
			/// </summary>
			private readonly List<AchievementCategoryMapping.Category> _subCategories = new List<AchievementCategoryMapping.Category>();
			private IExtension extensionObject;
		
			public Category()
			{
			}
			
			[ProtoMember(1, IsRequired = false, Name="id", DataFormat = DataFormat.Default)]
			[DefaultValue("")]
			public string id
			{
				get { return _id; }
				set { _id = value;}
			}

			[ProtoMember(2, Name="subCategories", DataFormat = DataFormat.Default)]
			public List<AchievementCategoryMapping.Category> subCategories
			{
				get { return _subCategories; }
			}
			
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoMember(1, Name="categories", DataFormat = DataFormat.Default)]
		public List<AchievementCategoryMapping.Category> categories
		{
			get { return _categories; }
		}
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
