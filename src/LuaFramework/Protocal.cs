/*
 * Names the integer message ids exchanged with a server, so code uses names instead of raw
 * numbers. The three connection-state ids are small decimals, and the message ids are hex values
 * grouped into ranges by feature: store house from 0x0201, login from 0x0241, GM and user data
 * from 0x0260, buildings from 0x02A9, time and farm visits from 0x0329, tasks from 0x0369,
 * achievements from 0x03E9, friends from 0x0469, help and mail from 0x04A9, and the turntable from
 * 0x05A1. Each Req constant with a same-named Res partner sits exactly one below it.
 */
namespace LuaFramework
{
    /// <summary>
    /// 消息ID
    /// </summary>
    public class Protocal
    {
        // 通信的消息id

        public const int Connect = 101;      // 连接服务器
        
        /// <summary>
        /// 101 to 103 are decimal and well below the lowest hex id, 0x0201 (513), so
        /// connection-state ids and message ids cannot collide.
        /// </summary>
        public const int Exception = 102;     // 异常掉线

        public const int Disconnect = 103;    // 正常掉线

        /// <summary>
        /// LoginReq is 0x0241 = 577 and its reply is 0x0242 = 578, following the rule that a reply
        /// is its request plus one.
        /// </summary>
        public const int LoginReq               =   0x0241;       // 注册登录  
        public const int LoginRes               =   0x0242;       // 注册登录返回
        /// <summary>
        /// This reply-style id has no request constant of its own.
        /// </summary>
        public const int KickOffRes             =   0x0243;       // 踢下线

        /// <summary>
        /// The store-house block opens with a sync id, followed by two request/reply pairs,
        /// 0x0202/0x0203 and 0x0204/0x0205.
        /// </summary>
        public const int SynStoreHouseData          =   0x0201;     // 库房物品列表
        public const int StoreHouseLevelUpReq       =   0x0202;     // 库房升级
        public const int StoreHouseLevelUpRes       =   0x0203;     // 库房升级返回
        public const int StoreHouseSellItemReq      =   0x0204;     // 出售物品
        public const int StoreHouseSellItemRes      =   0x0205;     // 出售物品返回
        /// <summary>
        /// These two sync ids follow the pairs and take the next free numbers, 0x0206 and 0x0207.
        /// </summary>
        public const int SynStoreHouseItemChange    =   0x0206;     // 库存数量变化通知
        public const int SynStoreHouseMoneyChange   =   0x0207;     // 货币数量变化通知

        /// <summary>
        /// Numbering resumes at 0x0246 after KickOffRes at 0x0243, so 0x0244 and 0x0245 have no
        /// name in this class.
        /// </summary>
        public const int SimpleLoginReq             =   0x0246;     // 重复登录

        public const int SimpleLoginRes             =   0x0247;     // 重复登录返回


        /// <summary>
        /// GM ids begin a new run at 0x0260 = 608.
        /// </summary>
        public const int GMReq                  =  0x0260;      //GM命令

        public const int GMRes                  =  0x0261;      //GM命令返回


        /// <summary>
        /// User data ids run consecutively from 0x0269 to 0x026D, with the sync ids first and the
        /// farm-name request/reply last.
        /// </summary>
        public const int SynUserData                =  0x0269;      //用户数据(客户端登录后服务器发送的第一个消息包)

        public const int SynUserExpChange           =  0x026A;      //用户经验变化

        public const int SynUserLevelUp             =  0x026B;      //玩家等级变化同步
                                                                  
        public const int UserChangeFarmNameReq      =  0x026C;      //修改农场名字

        public const int UserChangeFarmNameRes      =  0x026D;      //修改农场名字返回


        /// <summary>
        /// Building ids fill 0x02A9 through 0x02BD without gaps: one sync id, then ten
        /// request/reply pairs, each request on an even value.
        /// </summary>
        public const int SynBuildingData                    =  0x02A9;      //返回建筑物列表

        public const int BuildBuildingReq                    =  0x02AA;      //建造建筑物

        public const int BuildBuildingRes                   =  0x02AB;      //建造建筑物返回

        public const int BuildBuildingFinishReq             =  0x02AC;      //建造建筑物完成

        public const int BuildBuildingFinishRes             =  0x02AD;      //建造建筑物完成返回

        public const int BuildingUsingReq                   =  0x02AE;      //开始使用建筑物

        public const int BuildingUsingRes                   =  0x02AF;      //开始使用建筑物返回


        public const int BuildingProductItemReq             =  0x02B0;      //建筑物开始加工物品

        public const int BuildingProductItemRes             =  0x02B1;      //建筑物开始加工物品返回


        public const int BuildingExtendProductGridReq       =  0x02B2;         //建筑物扩展生产槽

        public const int BuildingExtendProductGridRes       =  0x02B3;         //建筑物扩展生产槽返回

        public const int BuildingGatherReq                  =  0x02B4;         //建筑物瞬间收集

        public const int BuildingGatherRes                  =  0x02B5;         //建筑物瞬间收集返回

        public const int BuildingFinishProductReq           =  0x02B6;         //建筑物强制物品加工完成

        public const int BuildingFinishProductRes           =  0x02B7;         //建筑物强制物品加工完成返回

        public const int BuildingDirectionReq               =  0x02B8;         //建筑物朝向 发送方向Left  Right

        public const int BuildingDirectionRes               =  0x02B9;         //建筑物朝向 返回

        public const int BuildingMoveReq                    =  0x02BA;         // 移动建筑

        public const int BuildingMoveRes                    =  0x02BB;         // 移动建筑返回

        public const int BuildingRecycleReq                 =  0x02BC;         // 回收建筑

        public const int BuildingRecycleRes                 =  0x02BD;         // 回收建筑返回

        /// <summary>
        /// A second building run starts here at 0x02D1, apart from the 0x02A9 block.
        /// </summary>
        public const int BuildingAllDataReq                 =  0x02D1;         // 请求建筑物数据

        /// <summary>
        /// This id comes one after BuildingAllDataReq but does not use the Res suffix.
        /// </summary>
        public const int SynBuildingDataByUid               =  0x02D2;         // 推送建筑物数据到最新


        /// <summary>
        /// Another block starts at 0x0329, and the next two ids pair up as request and reply.
        /// </summary>
        public const int SynSystemTime                      =  0x0329;         // 同步服务器时间

        /// <summary>
        /// The capital 0X prefix is the same hexadecimal literal as 0x in C#, so 0X032A equals
        /// 0x032A.
        /// </summary>
        public const int LookAroundOtherFarmReq             =  0X032A;      // 查看其它玩家农场

        public const int LookAroundOtherFarmRes             =  0X032B;      // 查看其它玩家农场返回
        

        /// <summary>
        /// Task ids run from 0x0369 to 0x037A. Unlike the building block, requests here sit on both
        /// even and odd values (0x036A and 0x036D), so parity does not mark a request.
        /// </summary>
        public const int SynNormalTaskData                  =  0x0369;      // 同步普通任务数据
        public const int TaskHandleUpReq                    =  0x036A;      // 完成任务
        public const int TaskHandleUpRes                    =  0x036B;       // 完成任务返回
        public const int SynNewNormalTask                   =  0x036C;       // 同步新的普通任务
        public const int TaskDelReq                         =  0x036D;      // 取消任务
        public const int TaskDelRes                         =  0x036E;      // 取消任务返回值
        public const int TaskEndDelCDReq                    =  0x036F;      // 取消任务后一段时间才能碰触摸板（客户端做）
        public const int TaskEndDelCDRes                    =  0x0370;      // 取消任务返回
        public const int SynGatherTaskData                  =  0x0371;      // 同步生产任务
        public const int GatherTaskFullItemReq              =  0x0372;      // 满足生产任务
        public const int GatherTaskFullItemRes              =  0x0373;      // 满足生产任务返回
        public const int SynNewGatherTaskData               =  0x0374;      // 同步新的生产任务
        public const int GatherTaskNeedHelpReq              =  0x0375;      // 生产任务请求帮助
        public const int GatherTaskNeedHelpRes              =  0x0376;      // 生产任务请求帮助返回
        public const int SynGatherTaskFinishData            =  0x0377;      // 同步已经完成的生产任务
        public const int GatherTaskHelpReq                  =  0x0378;      // 帮助好友完成生产任务
        public const int GatherTaskHelpRes                  =  0x0379;      // 帮助好友完成生产任务返回值
        /// <summary>
        /// The task range ends with a reply-style id that has no request partner.
        /// </summary>
        public const int NotifyGotHelpRes                   =  0x037A;      // 修改自己生产任务已经获取帮助（客户端做）

        /// <summary>
        /// Achievement ids start at 0x03E9, which is 1001 in decimal.
        /// </summary>
        public const int SynAchievementData                 =  0x03E9;      // 同步成就数据
        public const int UpdateAchievementRes               =  0x03EA;      // 同步新成就
        public const int HandleUpAchievementReq             =  0x03EB;      // 领取成就奖励
        public const int HandleUpAchievementRes             =  0x03EC;      // 领取成就奖励返回

        /// <summary>
        /// Friend ids run from 0x0469 to 0x0482, with the request/reply pairs packed between the
        /// sync id and the trailing notice ids.
        /// </summary>
        public const int SynFriendData                      =  0x0469;      // 同步好友数据
        public const int TalkToFriendReq                    =  0x046A;      // 和好友说话
        public const int TalkToFriendRes                    =  0x046B;      // 和好友说话返回
        public const int DelFriendReq                       =  0x046C;      // 删除好友
        public const int DelFriendRes                       =  0x046D;      // 删除好友返回
        public const int SetFriendGroupReq                  =  0x046E;      // 设置好友到分组
        public const int SetFriendGroupRes                  =  0x046F;      // 设置好友到分组返回
        public const int UnSetFriendGroupReq                =  0x0470;      // 把好友从分组移开
        public const int UnSetFriendGroupRes                =  0x0471;      // 把好友从分组移开返回
        public const int ReadFriendMsgReq                   =  0x0472;      // 读好友消息
        public const int ReadFriendMsgRes                   =  0x0473;      // 读好友消息返回
        public const int RecommendFriendReq                 =  0x0474;      // 推荐好友
        public const int RecommendFriendRes                 =  0x0475;      // 推荐好友返回
        public const int ApplyAddFriendReq                  =  0x0476;      // 申请添加好友
        public const int ApplyAddFriendRes                  =  0x0477;      // 申请添加好友返回
        public const int AgreeAddFriendReq                  =  0x0478;      // 同意添加好友
        public const int AgreeAddFriendRes                  =  0x0479;      // 同意添加好友返回
        public const int DisAgreeAddFriendReq               =  0x047A;      // 不同意添加好友
        public const int DisAgreeAddFriendRes               =  0x047B;      // 不同意添加好友返回
        public const int AutoDelApplyFriendReq              =  0x047C;      // 自动删除好友申请
        public const int AutoDelApplyFriendRes              =  0x047D;      // 自动删除好友申请返回
        public const int SynRecAddFriend                    = 0x047E;      // 推送好友添加请求
        /// <summary>
        /// This uses the uppercase 0X prefix like the farm-visit ids; the value is unaffected.
        /// </summary>
        public const int ReadApplyFrendReq                  = 0X047F;      // 读好有添加请求
        public const int ReadApplyFrendRes                  = 0X0480;      // 读好有添加请求返回
        public const int RecFrendWordsRes                   = 0x0481;      // 收到好友聊天消息
        public const int SynFrendStateChang                 = 0x0482;      // 好友状态发生变化


        /// <summary>
        /// This block starts with a request at 0x04A9 rather than a sync id, and it mixes pairs
        /// with single notice ids such as 0x04B3 and 0x04B4.
        /// </summary>
        public const int BuyStrengthReq           =  0x04A9;      // 购买体力
        public const int BuyStrengthRes           =  0x04AA;      // 购买体力返回
        public const int NeedHelpReq              =  0x04AB;      // 请求帮助
        public const int NeedHelpRes              =  0x04AC;      // 请求帮助返回
        public const int HelpOtherItemReq         =  0x04AD;      // 打理好友花园帮助获得物品
        public const int HelpOtherItemRes         =  0x04AE;       // 打理好友花园帮助获得物品返回
        public const int StealOtherItemReq        =  0x04AF;      // 偷好友花园物品
        public const int StealOtherItemRes        =  0x04B0;      // 偷好友花园物品返回
        public const int NoteDetailReq            =  0x04B1;      // 收件箱详情
        public const int NoteDetailRes            =  0x04B2;       // 收件箱详情返回
        public const int RecNewNoteRes            =  0x04B3;      // 收到新邮件返回
        public const int SynUserNeedHelpInfo      =  0x04B4;      // 同步一份用户的可以需要的物品信息
        public const int RecoveryStrengthEndSecReq=  0x04B5;      // 恢复玩家体力的剩余时间
        public const int RecoveryStrengthEndSecRes=  0x04B6;      // 恢复玩家体力的剩余时间返回
        /// <summary>
        /// This id closes the block at 0x04B7, right after the strength-timer pair.
        /// </summary>
        public const int RecFriendStealItemRes    =  0x04B7;      // 好友过来偷东西通知


        // 转盘
        public const int SynTurnTableInfo           = 0x05A1;       // 转盘信息
        /// <summary>
        /// Turntable ids start at 0x05A1 = 1441 with a sync id, followed by the single
        /// request/reply pair 0x05A2/0x05A3.
        /// </summary>
        public const int PlayTurnTableReq           = 0x05A2;       // 玩转盘
        public const int PlayTurnTableRes           = 0x05A3;       // 玩转盘返回

    }
}
