/*
 * Reads and writes the settings shared by mission objectives: the primary and optional flags,
 * description visibility, debriefing display, success and failure ids, and the long and short
 * description texts. The XML constructor passes each named piece of content to a callback that
 * fills a static holder. Names the callback doesn't know go to the subclass's handler. The
 * constructor then copies the holder into the instance fields. While a description is read, its
 * attributes are scanned to list the placeholder kinds the text uses. Serialize writes the same
 * names back, so both sides must keep the same spelling.
 */
using AcierProtocol;
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace SharedDataLib.Mission
{
	public abstract class ObjectiveBaseData : MissionBaseData
	{
		public bool IsPrimaryObjective;
		public bool IsOptionalObjective;
		public bool HideDescription;
		public bool ShowOnDebriefing;
		public string Description;
		public string ShortDescription;
		public long OnSuccessId;
		public long OnFailId;
		/// <summary>
		/// Placeholder kinds found on the Description content's attributes; the list holds None
		/// when nothing matched.
		/// </summary>
		public readonly List<EObjectiveTextPlaceHolder> UsedPlaceHolders = new List<EObjectiveTextPlaceHolder>();
		public readonly List<EObjectiveTextPlaceHolder> UsedShortPlaceHolders = new List<EObjectiveTextPlaceHolder>();

		/// <summary>
		/// Scratch holder written by the parsing callback; the constructor copies each value out
		/// once parsing returns.
		/// </summary>
		class Deserialized
		{
			internal bool IsPrimaryObjective = true;
			internal bool IsOptionalObjective = false;
			internal bool HideDescription = false;
			internal bool ShowOnDebriefing = true;
			internal string Description = null;
			internal string ShortDescription = null;
			internal long OnSuccessId = 0;
			internal long OnFailId = 0;
			internal readonly List<EObjectiveTextPlaceHolder> UsedPlaceHolders = new List<EObjectiveTextPlaceHolder>();
			internal readonly List<EObjectiveTextPlaceHolder> UsedShortPlaceHolders = new List<EObjectiveTextPlaceHolder>();
		}

		/// <summary>
		/// One instance shared by every XML construction of any subclass.
		/// </summary>
		static readonly Deserialized sData = new Deserialized();

		/// <summary>
		/// _handler receives every content name missing from the switch below; when it is null
		/// those names are ignored. The placeholder lists are cleared before copying, so they hold
		/// only this element's result.
		/// </summary>
		protected ObjectiveBaseData(XmlReader _node, MissionDataSerializer.HandleElement _handler) : base(_node)
		{
			MissionDataSerializer.Deserialize(
				_node,
				sData,
				(name, content) =>
				{
					switch (name)
					{
						case "isPrimary":
							sData.IsPrimaryObjective = MissionDataSerializer.GetBool(content);
							break;
						case "isOptional":
							sData.IsOptionalObjective = MissionDataSerializer.GetBool(content);
							break;
						case "hideDescription":
							sData.HideDescription = MissionDataSerializer.GetBool(content);
							break;
						case "showInDebrfing":
							sData.ShowOnDebriefing = MissionDataSerializer.GetBool(content);
							break;
						case "onSuccess":
							sData.OnSuccessId = MissionDataSerializer.GetLong(content);
							break;
						case "onFail":
							sData.OnFailId = MissionDataSerializer.GetLong(content);
							break;
						case "Description":
							sData.Description = MissionDataSerializer.GetString(content);
							FillPlaceHolders(content, sData.UsedPlaceHolders);
							break;
						case "ShortDescription":
							sData.ShortDescription = MissionDataSerializer.GetString(content);
							FillPlaceHolders(content, sData.UsedShortPlaceHolders);
							break;
						default:
							_handler?.Invoke(name, content);
							break;
					}
				});

			IsPrimaryObjective = sData.IsPrimaryObjective;
			IsOptionalObjective = sData.IsOptionalObjective;
			HideDescription = sData.HideDescription;
			ShowOnDebriefing = sData.ShowOnDebriefing;
			Description = sData.Description;
			ShortDescription = sData.ShortDescription;
			OnSuccessId = sData.OnSuccessId;
			OnFailId = sData.OnFailId;

			UsedPlaceHolders.Clear();
			UsedPlaceHolders.AddRange(sData.UsedPlaceHolders);
			UsedShortPlaceHolders.Clear();
			UsedShortPlaceHolders.AddRange(sData.UsedShortPlaceHolders);
		}

		protected ObjectiveBaseData() : base()
		{
		}

		/// <summary>
		/// Rebuilds _target from _node's attributes, starting from a list holding only None.
		/// placeHolderValue1 names kinds by text. Any numbered attribute listing targetGuid records
		/// its number, and the number 1 reduces the list to TypeGuidOnly. Throws when either
		/// argument is null.
		/// </summary>
		static void FillPlaceHolders(XmlReader _node, List<EObjectiveTextPlaceHolder> _target)
		{
			if (_node == null || _target == null)
				throw new Exception("Object not initilized");

			int godamnGuessTypeGuid = (int)EObjectiveTextPlaceHolder.TypeGuidOnly;

			_target.Clear();
			_target.Add(EObjectiveTextPlaceHolder.None);
			while (_node.MoveToNextAttribute())
			{
				switch (_node?.Name)
				{
					case "placeHolderValue1":
						// A first value containing targetGuid is handled as a numbered attribute
						// instead of by name matching.
						if (_node.Value.ToLower().Contains("targetguid"))
							goto default;
						// if targetGuid only, do not override
						if (_target.Count == 1 && _target[0] == EObjectiveTextPlaceHolder.TypeGuidOnly)
							break;
						// Every member but None whose name, lowercased without underscores,
						// appears in the value is added; for example "Kill {TargetName}" becomes
						// "kill {targetname}", so TargetName is among those added.
						_target.Clear();
						foreach (var type in Enum.GetValues(typeof(EObjectiveTextPlaceHolder)))
						{
							if ((EObjectiveTextPlaceHolder)type == EObjectiveTextPlaceHolder.None)
								continue;
							string value = type.ToString().ToLower().Replace("_", "");
							if (_node.Value.ToLower().Contains(value))
								_target.Add((EObjectiveTextPlaceHolder)type);
						}

						// Keeps the list non-empty when no name matched.
						if (_target.Count == 0)
							_target.Add(EObjectiveTextPlaceHolder.None);

						break;
					default:
						// Any attribute whose name, after the placeHolderValue prefix is removed,
						// parses as an integer counts as numbered: "placeHolderValue3" gives 3,
						// while a name that fails to parse is skipped.
						var name = _node.Name.Replace("placeHolderValue", "");
						if (int.TryParse(name, out var number))
						{
							string[] values1 = _node.Value.Split(',');
							int count = values1.Length;
							// Walks the comma-separated entries from last to first, comparing each
							// in lower case, so "TargetGuid" also matches.
							while (count > 0)
							{
								string value1 = values1[--count].ToLower();
								switch (value1)
								{
									case "targetguid":
										godamnGuessTypeGuid = number;
										// For example, placeHolderValue1="targetGuid" replaces
										// whatever was collected with the single TypeGuidOnly
										// entry.
										if (number == 1)
										{
											_target.Clear();
											_target.Add(EObjectiveTextPlaceHolder.TypeGuidOnly);
										}

										break;
								}
							}
						}

						break;
				}
			}

			// The recorded attribute number is cast to the enum here. When no targetGuid was seen,
			// the starting TypeGuidOnly value is used. If the value equals TargetAmount or
			// TargetName and the other one is absent, TargetInfo is added.
			switch ((EObjectiveTextPlaceHolder)godamnGuessTypeGuid)
			{
				case EObjectiveTextPlaceHolder.TargetAmount:
					if (!_target.Contains(EObjectiveTextPlaceHolder.TargetName))
						_target.Add(EObjectiveTextPlaceHolder.TargetInfo);
					break;
				case EObjectiveTextPlaceHolder.TargetName:
					if (!_target.Contains(EObjectiveTextPlaceHolder.TargetAmount))
						_target.Add(EObjectiveTextPlaceHolder.TargetInfo);
					break;
			}

			// Returns the reader from the attributes to the element it was on.
			_node.MoveToElement();
		}

		/// <summary>
		/// Attribute names match those read by the XML constructor, so a written objective reads
		/// back into the same values.
		/// </summary>
		protected override void Serialize(XmlWriter _writer)
		{
			base.Serialize(_writer);
			MissionDataSerializer.SerializeAttribute(_writer, "isPrimary", IsPrimaryObjective);
			MissionDataSerializer.SerializeAttribute(_writer, "isOptional", IsOptionalObjective);
			MissionDataSerializer.SerializeAttribute(_writer, "hideDescription", HideDescription);
			MissionDataSerializer.SerializeAttribute(_writer, "showInDebrfing", ShowOnDebriefing);

			// The four flags above are always written, but ids are written only when above zero.
			if (OnSuccessId > 0)
				MissionDataSerializer.SerializeAttribute(_writer, "onSuccess", OnSuccessId);

			if (OnFailId > 0)
				MissionDataSerializer.SerializeAttribute(_writer, "onFail", OnFailId);

			// A null text writes no element, so on reading back no placeholder scan runs for it.
			if (Description != null)
				MissionDataSerializer.SerializeValue(_writer, "Description", Description);

			if (ShortDescription != null)
				MissionDataSerializer.SerializeValue(_writer, "ShortDescription", ShortDescription);
		}
	}
}
