// Stand-in for the game server's data: accounts, sessions and each account's user profile (assassins, items,
// missions, counters, friends), kept in memory. Each operation is answered from the request and this state.
// In-app purchase receipts are never valid: VerifyReceipt answers unpaid.
using System;
using System.Collections.Generic;
using System.Linq;
using AcierProtocol;

namespace GameServer
{
    public sealed class GameState
    {
        public const uint ProtocolVersion = (uint)AcierProtocolVersion.ACIER_PROTOCOL_VERSION_CURRENT;

        private sealed class Account
        {
            public string Password;
            public UserProfile Profile;
        }

        private readonly string m_serverUrl;
        private readonly string m_cdnUrl;
        private readonly Dictionary<string, Account> m_accounts = new Dictionary<string, Account>();
        private readonly Dictionary<string, Account> m_sessions = new Dictionary<string, Account>();
        private readonly Random m_random = new Random();

        public GameState(string _serverUrl, string _cdnUrl)
        {
            m_serverUrl = _serverUrl;
            m_cdnUrl = _cdnUrl;
            Globals = new Globals { initialInventorySize = 20, initialSkillpoints = 1, initialSoftCurrency = 500, maxAssassinLevel = 30,
                maxSkillLevel = 5, initialAssassinSlots = 2, maxAssassinSlots = 6, maxInventorySize = 60, numInventorySlotsPerPurchase = 5,
                numAssassinSlotsPerPurchase = 1, maxFriends = 50, mailBodyCharLimit = 500, mailSubjectCharLimit = 50,
                userProfileNameRegex = "^[A-Za-z0-9_]{3,16}$" };
        }

        public Globals Globals { get; private set; }

        /// <summary>The profile of an account, or null.</summary>
        public UserProfile ProfileOf(string _username)
        {
            Account account;
            return m_accounts.TryGetValue(_username, out account) ? account.Profile : null;
        }

        /// <summary>The answer to a request; null for an operation the server does not serve.</summary>
        public Response Answer(Request _request)
        {
            Response response = new Response();
            if (null != _request.discoveryServiceRequest)
            {
                response.discoveryServiceResponse = new DiscoveryServiceResponse { serverUrl = m_serverUrl, cdnUrl = m_cdnUrl };
                return response;
            }
            if (null != _request.checkVersionRequest)
            {
                response.checkVersionResponse = new CheckVersionResponse { serverVersion = ProtocolVersion,
                    needClientUpdate = _request.checkVersionRequest.protocolVersion < ProtocolVersion };
                return response;
            }
            if (null != _request.registerUserRequest)
            {
                return Register(response);
            }
            if (null != _request.authAccountRequest)
            {
                return Authenticate(_request.authAccountRequest, response);
            }
            Account account;
            if (null == _request.sessionToken || !m_sessions.TryGetValue(_request.sessionToken, out account))
            {
                return Fail(response, ErrorCategory.SERVER_SESSION, ErrorCode.SESSION_INVALID);
            }
            UserProfile profile = account.Profile;
            response.userProfileHash = profile.userIdHash;
            if (null != _request.getUserProfileRequest)
            {
                response.getUserProfileResponse = new GetUserProfileResponse();
                response.userProfile = profile;
            }
            else if (null != _request.getStaticsRequest)
            {
                response.getStaticsResponse = new GetStaticsResponse { globals = Globals, levelSliceWidth = 5 };
            }
            else if (null != _request.getServerTimeRequest)
            {
                response.getServerTimeResponse = new GetServerTimeResponse { time = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() };
            }
            else if (null != _request.modifyProfileNameRequest)
            {
                string name = _request.modifyProfileNameRequest.username;
                if (!System.Text.RegularExpressions.Regex.IsMatch(name ?? "", Globals.userProfileNameRegex))
                {
                    return Fail(response, ErrorCategory.SERVER_USERPROFILE, ErrorCode.INVALID_PROFILENAME);
                }
                profile.userName = name;
                response.modifyProfileNameResponse = new ModifyProfileNameResponse { username = name };
                response.userProfile = profile;
            }
            else if (null != _request.createAssassinRequest)
            {
                CreateAssassinRequest create = _request.createAssassinRequest;
                if (profile.assassins.assassins.Count >= Globals.initialAssassinSlots + Counter(profile, ECounterType.BoughtAssassinSlots).num)
                {
                    return Fail(response, ErrorCategory.SERVER_ASSASSIN, ErrorCode.MAX_ASSASSIN_SLOTS_REACHED);
                }
                if (string.IsNullOrEmpty(create.firstName))
                {
                    return Fail(response, ErrorCategory.SERVER_ASSASSIN, ErrorCode.INVALID_AVATAR_NAME);
                }
                Assassin assassin = new Assassin { id = Guid.NewGuid().ToString("N"), name = (create.firstName + " " + create.lastName).Trim(),
                    classTypeId = create.classType, headGuid = create.headGuid, level = 1, skillPoints = Globals.initialSkillpoints };
                profile.assassins.assassins.Add(assassin);
                profile.lastUserAssassionId = assassin.id;
                Counter(profile, ECounterType.CreatedAssassins).num++;
                response.createAssassinResponse = new CreateAssassinResponse();
                response.userProfile = profile;
            }
            else if (null != _request.deleteAssassinRequest)
            {
                if (0 == profile.assassins.assassins.RemoveAll(a => a.id == _request.deleteAssassinRequest.assassinId))
                {
                    return Fail(response, ErrorCategory.SERVER_ASSASSIN, ErrorCode.ASSASSIN_NOT_FOUND);
                }
                response.deleteAssassinResponse = new DeleteAssassinResponse();
                response.userProfile = profile;
            }
            else if (null != _request.equipItemRequest || null != _request.unequipItemRequest)
            {
                bool equip = null != _request.equipItemRequest;
                string assassinId = equip ? _request.equipItemRequest.assassinId : _request.unequipItemRequest.assassinId;
                string itemId = equip ? _request.equipItemRequest.itemId : _request.unequipItemRequest.itemId;
                Assassin assassin = profile.assassins.assassins.FirstOrDefault(a => a.id == assassinId);
                if (null == assassin)
                {
                    return Fail(response, ErrorCategory.SERVER_ASSASSIN, ErrorCode.ASSASSIN_NOT_FOUND);
                }
                if (!profile.Inventory.items.Any(i => i.id == itemId))
                {
                    return Fail(response, ErrorCategory.SERVER_INVENTORY, ErrorCode.ITEM_NOT_FOUND);
                }
                if (equip && profile.assassins.assassins.Any(a => a.equippedItems.Any(e => e.item.id == itemId)))
                {
                    return Fail(response, ErrorCategory.SERVER_INVENTORY, ErrorCode.ITEM_ALREADY_EQUIPPED);
                }
                if (equip)
                {
                    assassin.equippedItems.Add(new EquippedItem { item = profile.Inventory.items.First(i => i.id == itemId) });
                    response.equipItemResponse = new EquipItemResponse();
                }
                else
                {
                    assassin.equippedItems.RemoveAll(e => e.item.id == itemId);
                    response.unequipItemResponse = new UnequipItemResponse();
                }
                response.userProfile = profile;
            }
            else if (null != _request.sellItemRequest)
            {
                Item item = profile.Inventory.items.FirstOrDefault(i => i.id == _request.sellItemRequest.itemId);
                if (null == item)
                {
                    return Fail(response, ErrorCategory.SERVER_INVENTORY, ErrorCode.ITEM_NOT_FOUND);
                }
                profile.Inventory.items.Remove(item);
                profile.assassins.assassins.ForEach(a => a.equippedItems.RemoveAll(e => e.item.id == item.id));
                profile.softCurrency += Math.Max(1, item.baseValue);
                response.sellItemResponse = new SellItemResponse();
                response.userProfile = profile;
            }
            else if (null != _request.incrementCounterRequest)
            {
                Counter counter = Counter(profile, _request.incrementCounterRequest.type);
                counter.num += (long)_request.incrementCounterRequest.num;
                response.incrementCounterResponse = new IncrementCounterResponse { newCounterState = counter };
            }
            else if (null != _request.purchaseInventorySlotRequest || null != _request.purchaseAssassinSlotRequest)
            {
                bool inventory = null != _request.purchaseInventorySlotRequest;
                Counter bought = Counter(profile, inventory ? ECounterType.BoughtInventorySlots : ECounterType.BoughtAssassinSlots);
                uint already = inventory ? _request.purchaseInventorySlotRequest.numAlreadyPurchasedSlots : _request.purchaseAssassinSlotRequest.numAlreadyPurchasedSlots;
                int cost = 50 * (1 + (int)bought.num);
                if (already != bought.num)
                {
                    return Fail(response, ErrorCategory.SERVER_INGAME_SHOP, ErrorCode.SLOTS_AMOUNT_MISMATCH);
                }
                if (profile.hardCurrency < cost)
                {
                    return Fail(response, ErrorCategory.SERVER_INGAME_SHOP, ErrorCode.INSUFFICIENT_FUNDS);
                }
                profile.hardCurrency -= cost;
                bought.num++;
                if (inventory)
                {
                    profile.Inventory.maxSize += Globals.numInventorySlotsPerPurchase;
                    response.purchaseInventorySlotResponse = new PurchaseInventorySlotResponse();
                }
                else
                {
                    response.purchaseAssassinSlotResponse = new PurchaseAssassinSlotResponse();
                }
                response.userProfile = profile;
            }
            else if (null != _request.purchaseInGameItemRequest)
            {
                return Fail(response, ErrorCategory.SERVER_INGAME_SHOP, ErrorCode.SHOP_ITEM_NOT_FOUND);
            }
            else if (null != _request.verifyReceiptRequest)
            {
                // No receipt is ever valid: the purchase stays unpaid.
                return Fail(response, ErrorCategory.SERVER_HC_SHOP, ErrorCode.HC_SHOP_PAYMENT_INVALID);
            }
            else if (null != _request.getProductIdentifierRequest)
            {
                response.getProductIdentifierResponse = new GetProductIdentifierResponse { shopTable = new ShopTable() };
            }
            else if (null != _request.getMyFriendsRequest)
            {
                response.getMyFriendsResponse = new GetMyFriendsResponse { friends = profile.friends };
            }
            else if (null != _request.getMailHeadersRequest)
            {
                response.getMailHeadersResponse = new GetMailHeadersResponse { headers = new MailHeaders() };
            }
            else if (null != _request.fbStatusRequest)
            {
                response.fbStatusResponse = new FBStatusResponse { status = EFBStatus.NotRegistered };
            }
            else if (null != _request.getTwitterTimelineRequest)
            {
                response.getTwitterTimelineResponse = new GetTwitterTimelineResponse();
            }
            else
            {
                return null;
            }
            return response;
        }

        private Response Register(Response _response)
        {
            string username = "user" + (m_accounts.Count + 1) + "-" + m_random.Next(100000, 999999);
            string password = Guid.NewGuid().ToString("N");
            UserProfile profile = new UserProfile { id = Guid.NewGuid().ToString("N"), userIdHash = Guid.NewGuid().ToString("N"), userName = "",
                level = 1, softCurrency = Globals.initialSoftCurrency, Inventory = new Inventory { maxSize = Globals.initialInventorySize },
                assassins = new Assassins(), hirelingAssassins = new HirelingAssassins(), resources = new Resources(), missions = new Missions(),
                counters = new Counters(), friends = new FriendProfiles(), achievements = new Achievements(), maxFriends = Globals.maxFriends };
            m_accounts[username] = new Account { Password = password, Profile = profile };
            _response.registerUserResponse = new RegisterUserResponse { username = username, password = password };
            return _response;
        }

        private Response Authenticate(AuthAccountRequest _request, Response _response)
        {
            Account account;
            if (null == _request.username || !m_accounts.TryGetValue(_request.username, out account))
            {
                return Fail(_response, ErrorCategory.SERVER_SESSION, ErrorCode.ACCOUNT_DOES_NOT_EXIST);
            }
            if (account.Password != _request.password)
            {
                return Fail(_response, ErrorCategory.SERVER_SESSION, ErrorCode.WRONG_USERID_PASSWORD_COMBINATION);
            }
            _response.sessionToken = Guid.NewGuid().ToString("N");
            m_sessions[_response.sessionToken] = account;
            _response.userProfileHash = account.Profile.userIdHash;
            _response.authAccountResponse = new AuthAccountResponse { identity = account.Profile.userIdHash };
            return _response;
        }

        private static Counter Counter(UserProfile _profile, ECounterType _type)
        {
            Counter counter = _profile.counters.counters.FirstOrDefault(c => c.type == _type);
            if (null == counter)
            {
                counter = new Counter { type = _type };
                _profile.counters.counters.Add(counter);
            }
            return counter;
        }

        private static Response Fail(Response _response, ErrorCategory _category, ErrorCode _code)
        {
            _response.error = new Error { category = _category, code = _code };
            return _response;
        }
    }
}
