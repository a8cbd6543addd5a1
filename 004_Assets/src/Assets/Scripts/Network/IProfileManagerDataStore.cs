/*
 * Declares the calls the client can make for profile data: profile and statics refresh, assassin
 * training, skill trees and creation, items, missions, counters, purchases and receipts, mail,
 * friends, achievements, product lists, a timeline feed, cheats and mission lookup. No member
 * returns a value, so the optional callback and scheduler that every member accepts are the only
 * per-call way back to the caller that these signatures offer. The product identifier, pricing and
 * receipt calls mirror those of IShopDataStore but lack its typed result objects.
 */
using AcierProtocol;
using LORNEREX.Mobile.Net;
using System;
using System.Collections.Generic;

namespace Assets.Scripts.Network
{
	public interface IProfileManagerDataStore
	{
		/// <summary>
		/// Five members take a call-depth argument, and the defaults differ. This one, GetStatics
		/// and PurchaseProductFromShop default it to 0, while GetProductIdentifiers and
		/// GetProductPricings default it to 5, so leaving it out does not give the same value
		/// everywhere.
		/// </summary>
		void UpdateUserProfile(AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null, int _callDepth = 0);

		/// <summary>
		/// Only the new name is required; both access tokens default to null, so a caller holding
		/// neither can still request the rename.
		/// </summary>
		void ModifyPlayerProfileName(string _profileName, string _fbAccessToken = null, string _uplayAccessToken = null, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null);

		void GetStatics(AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null, int _callDepth = 0);

		/// <summary>
		/// QuickFinishTraining and AbortTraining identify the training by assassin id alone,
		/// without the skill class, tier or skill type given here.
		/// </summary>
		void TrainAssassin(string _assassinId, AssassinSkillInTraining.SkillClass _skillTierClass, int _tierId, AssassinSkillInTraining.SkillType _tierSkillType, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null);

		void QuickFinishTraining(string _assassinId, int _calculatedPrice, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null);

		void AbortTraining(string _assassinId, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null);

		void UnlockTier(string _assassinId, int _tierId, AssassinSkillInTraining.SkillClass _skillClass, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null);

		void UnlockPassiveSkill(string _assassinId, int _tierId, AssassinSkillInTraining.SkillClass _skillClass, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null);

		void EquipItem(string _assassinId, string _itemId, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null);

		void UnequipItem(string _assassinId, string _itemId, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null);

		void SellItem(string _itemId, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null);

		/// <summary>
		/// Unlike this call's three ids, EndMission takes no mission or assassin id; it takes only
		/// a result object, a ticket string and a win flag.
		/// </summary>
		void OpenMission(string _missionGuid, string _assassinId, string _hirelingId, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null);

		void EndMission(MissionResult _missionResult, string _ticket, bool _won, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null);

		void CreateAssassin(Assassin.EClassTypeId _avatarType, string _headGuid, string _firstName, string _lastName, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null);

		void ResetSkillTree(string _assassinId, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null);

		void SetExtendedClass(string _assassinId, Assassin.EClassTypeId classType, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null);

		void UpdateSkillWheel(string _assassinId, SkillWheel skillWheel, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null);

		/// <summary>
		/// The amount is an unsigned 64-bit value, so a negative increment cannot be expressed.
		/// </summary>
		void IncCounter(ECounterType _type, ulong _num, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null);

		void PurchaseInGameShopItem(string _shopItemId, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null);

		/// <summary>
		/// Cost and formatted price are passed as strings, matching the receipt parameters of
		/// IShopDataStore.
		/// </summary>
		void VerifyReceipt(string _transactionId, string _receiptData, string _currencyCode, string _cost, string _formattedPrice, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null);

		void QueryFbStatus(string _accessToken, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null);

		void GetServerTime(AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null);

		void GetMailHeaders(long _lastTimeStamp, int _maxHeaders = 0, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null);

		void GetMailBody(string _headerId, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null);

		/// <summary>
		/// Friend requests and gifts found in mail are both addressed by header id with an accept
		/// flag, so one call covers both accepting and refusing.
		/// </summary>
		void ProcessMailFriendRequest(string _headerId, bool _accept, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null);

		void ProcessMailGift(string _headerId, bool _accept, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null);

		void SendMail(string _receiverId, string _subject, string _body, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null);

		/// <summary>
		/// Takes a list, so several headers can be deleted in one call.
		/// </summary>
		void DeleteMails(List<string> _headerIds, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null);

		void SendFriendRequest(string _userId, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null);

		void GetMyFriends(AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null);

		void RemoveFriend(string _userId, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null);

		void ReadAchievement(string _achievmentId, int _rankIdx, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null);

		void ClaimAchievement(string _achievmentId, int _rankIdx, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null);

		void GetProductIdentifiers(AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null, int _callDepth = 5);

		void GetProductPricings(string[] _productIds, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null, int _callDepth = 5);

		void PurchaseProductFromShop(string _productId, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null, int _callDepth = 0);

		void GetTwitterTimeline(ELanguages _language, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null);

		/// <summary>
		/// The assassin id and the parameters have defaults, so only the cheat type must be given.
		/// </summary>
		void UserProfileCheat(CheatRequest.CheatType _cheatType, string _assassinId = "", CheatParameters _params = null, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null);

		void GetMissionByName(string _name, AsyncCallback _callback = null, IAsyncCallbackScheduler _scheduler = null);
	}
}
