/*
 * Defines the abstract shape of a player profile (flag, name, language, spending, prestige and
 * skin state) and leaves storage to subclasses, which must implement every abstract member,
 * Dispose included. Two concrete parts are added: name length limits and a per-language pattern of
 * allowed name characters. NameMask picks its pattern from Settings.Profile.Language, not from
 * this instance's own Language, so every Profile instance returns the same pattern at a given
 * moment.
 */
using System;

namespace Dalvitro.Unity.TTT.Data
{
    public abstract class Profile : IDisposable
    {
        // FLAG
        public abstract ushort Flag { get; set; }

        // HAS ENTERED NAME
        public abstract bool HasEnteredName { get; }

        // HAS SPENT
        public abstract bool HasSpent { get; set; }

        // LANGUAGE
        public abstract string Language { get; set; }

        // NAME
        public abstract string Name { get; set; }

        /// <summary>
        /// Returns a bracketed regex character class written as a verbatim string, so backslashes
        /// reach the pattern unchanged. Every case begins with the same ASCII set (space, some
        /// punctuation, digits, both letter cases) and then appends characters for that language.
        /// The class matches a single character, so callers must test each character or add a
        /// quantifier.
        /// </summary>
        public string NameMask
        {
            get
            {
                // The string switch compares exactly and case-sensitively, so only the lowercase
                // codes "zhcn", "zhtw", "ja" and "ko" select their own sets. Any other value,
                // including null, takes the default.
                switch (Settings.Profile.Language)
                {
                    case "zhcn":
                        return @"[ !&'()+,\-.0123456789:;=?@ABCDEFGHIJKLMNOPQRSTUVWXYZ\\abcdefghijklmnopqrstuvwxyz{|}七三上下不与专且世业丢两严个中丹为主么之乌乎乐乒乓乘也习买了争事二于五亚些享亮亲人什今从仔他令以们件价任伍伐优伙会传伦伯伴似但位低住体何余作你佳使依侧俄保信俱倒候值偏做傲像允充先光克免入全八兰关兵其具典兼内再军冠冰冲决冷准凡凹出击分列刚创利别刮到制刷刻前剔剩力办功加务动助努励势匈化区升半卑卓单南卡卢卫印即厄厅厉原去参又及友双反发取受变古另只可台号司吃合同名后向吗否吧启吸员呼命和咕咚品哇哈哥哦哪唯商啰喜嗨嘉噢器四回团困围国圆圈土在圭地场坚坡坦埃域基堂堡塔塞境增墨士声处备复外多夜够大天太失头夹奋奖奥好如妨始威嫩子字学它守安完定宛宜室害家容宾寸对寻导将小尔尖尘尚尝尬就尴尼尽局层居屏展属岛峻巧巨差己已巴师希帖带帮常幕干平并幸广序库应底店度廷开异弃式引张弱弹强录形彩往征径待很律得循微德心志忘忙快怎怕思性总恒恢恭息情惊惜想意感慢懂懈戏成我或战截房所手才扎扑打找技把抓抗折抛抱抽拉拍拒拔拖拜择拿持指按挑挖挪捉换捷掉掌排接控措提握搜搭摧摸播擦支收改攻放效教敢数整文断斯新方旋族无日时明易昔星是显智更曾最有朋服望期未末本朵机杀权束来杯杰松板极果查标样根格桌梦检棒森楼榜槽模次欢款歉止正此步武死段毁毅每比民气求汰沙没油法波注泰洛活流浦海消涯淆淘深混清渐港游湾溃滑满漂潜澳灰点然照爆爱版牌牙牛物牲特牺犯状率王玩环现玻班球理瑞璃瓜瓦瓶生用由电画畅界留疆登白的皮盗盘目盯直相省看真眼着瞧知破确示礼祝神票离秀种科秒秘积称移程稍稳究空突窍立站竞竟端笑第等筹简算箱类精糕糟系累级纪纹线练组终经结给络绝统继绩绪续维缘缩网罗罚置美耀老者而耐耳职联育胜胶能脱腊腕自至致舞航艰色节芬苏若苦英范荣荷获菲萄萨落葡董藏虚虽行表被装西要见规角解触言誉计订认让训议讯记讲许设访诀证评试诡该详语误说请谁调象负责败账质购费资赛赢走赴起超越足距路蹈身车转轮软载较输辛边达迅过迎运近返还这进远连迫迭迷退送适选透逐途通速道遥遵避邀那邮部都鄙酋采里重量金钱铜银销锁锋错锦键锯长门问间队防阶阿际限陶随难集零需霉霸静非靠面韦韩音页顶项预题额飞馆馈首香马骄骤高鲁麦黎龄]";
                    case "zhtw":
                        return @"[ !&'()+,\-.0123456789:;=?@ABCDEFGHIJKLMNOPQRSTUVWXYZ\\abcdefghijklmnopqrstuvwxyz{|}七三上下不且世並中丹主之乎乒乓乘也了事二五些亞享亮人什今仔他令以件任伍伐伯伴伺似但位低住何作你佳使來依俄保信俱個們倒候倫值偏做側傑備傲傳像價儘優允充先光克免入內全兩八公兵其具典兼再冠冰冷凡凹出分列別利刮到制刷刻前剔剛剩創力功加助努勒動勝勢勵匈化區升半卑卓南卡印即厄原厲去參又及友反取受古另只可台司吃合同名向否吧吸呼命和咕咚品哇哈員哥哦哪唯商問啟喜單嗎嗨嘉嘗噢器嚴囉四回困圈國圍圓團土在圭地坡坦埃域基堂堅堡場塞塵境增墨士外多夜夠夢夥大天太失夾奧奮好如妨始威嫩子字學它守安完定宛宜室害家容寸將專尋對導小尖尚尬就尷尼局居展層屬島峻巧巨差己已巴希帖師帳帶常幕幫平幸幹底店度庫廣廳廷式引弱張強彈形彩往征待很律後徑得從復循微德心志忘忙快怎怕思性恆恢恭息情惜想意愛感慢懂懈應成我或截戰戲房所手才打找技把抓抗抱抽拉拋拍拒拔拖拜拿持指按挑挖挪捉捷掉掌排採接控措提換握搜搭摧摸摺播撲擇擊擦支收改攻放效敗教敢整數文斯新斷方於旋族日明易昔星是時普智暢更曾最會有朋服望期未末本朵束松板果查根格桌棄棒森楣業極榜榮槽樂樓標模樣機檢權次款歉歡止正此步武死段殺毀毅每比民氣求汰決沒沙油法波注泰洛活流海消涯淆淘深混清港準滑滿漂漸潛潰澳灣灰為烏無然照爆爭爾版牌牙牛物牲特犧犯狀獎獲率王玩玻班現球理瑞璃環瓜瓦瓶生用由界留畫異疊登發白的皮盃盜盡盤盧目盯直相省看真眼瞧知破確示社祝神票禮秀科秒秘移程稍種稱積穩究空突竅立站竟端競笑第等箱節範簡籌精糕糟紀紋級紮累終組結絕給統經維網緒線緣練縮總績繫繼續置罰羅美義習耀老者而耐耳聯聲職育能脫腕腦膠臘自至致與舞航艱色芬若苦英荷菲萄落著葡董薩藏蘇蘭處虛號螢行衛衝表被裝裡製西要見規親角解觸言訂計訊訓記訣訪設許評試詭該詳認語誤說誰調請講證議譽變讓象負責買費資賓質購賽贏走赴起超越足距路蹈身車軍軟較載輪輸轉辛辦迅迎近返迫迷退送透逐途這通速連進遊運過道達遙遠適遵選遺避邀還邊那部郵都鄙重量金銀銅鋒鋸錄錢錦錯鍵鎖長門開間關防阿限陶隊階際隨集雖雙離難零電需霉霸靜非靠面韋韓音頂項預頭題額類顯飛餘館饋首香馬驕驚驟體高鬆魯麥麼黎點齡]";
                    case "ja":
                        return @"[ !&'()+,\-.0123456789:;=?@ABCDEFGHIJKLMNOPQRSTUVWXYZ\\abcdefghijklmnopqrstuvwxyz{|}々ぁあいうえおかがきくぐけげこごさしじすずせそぞただちっつてでとどなにねのはばぱびぴぶへべまみむめもゃやょよらりるれわをんアィイウェエォオカガキギクグケゲコサザシジスズセゼソゾタダチッツテデトドナニネノハバパヒビピフブプベペホボポマミムメモャヤュユョラリルレロワンー一上下不与世中主乗了事人今仕他付代会位何使価信個倒備催優元先光入全公内再凡処出分切初別利制刺前力功加努効動勝化北十卓南単印厳去参友反収取受古可台右合同名吐向品員唯問回国圧在地基場境増声変外多夢大失契奮奴好始存安完定実家容対導小少左差己巻希帯幸度延式引強当影彼待後得復必応念思性息悪惜意成戦戻所手才打抑折択押招持指挑探接掲握携支放敗数整文料断新方日早明時晴暇更最有望期本来果栄格棄検業極楽様標横機次止正残民決没治法注流消港湾準演点烈無特状狙獲現球理璧環用画界番疲的皆目直相着確示神福秀私秒移種稼積立算箱簡精系約素索細終結続維練績繰置習者聞能自落行表袋裏要覇見規視角解言計記設評試話詳誇認語調象負貫賞購起距転込近返追退送逃透速連進遊運過達違遠適選避邦部都配重量金銀銅録鍵長開間関闘限除隙際隠集離難電静非面韓音響順題願類館首香驚高]";
                    case "ko":
                        return @"[ !&'()+,\-.0123456789:;=?@ABCDEFGHIJKLMNOPQRSTUVWXYZ\\abcdefghijklmnopqrstuvwxyz{|}가각간갈감갑갔강같개거걱건걸검것게겠겨격견결겹경계고골공과관굉구국군굳권귀규그극글금급긋기긴길김까깐깨꺾껴꽤꾸꿔끊끝나난날남납났낮내낼냄냥너넉널넣네넷녕노논놀농높놓누눈눌뉴느는늘능니닌님닝다닥단달담답당대댄더덜데덴도독돋돌동돼됐되된될됨됩두뒤드득든듣들등디따딱딸땄때떨또뜨라락란랄랍랑래랜랠랭략량러런럼럽렇레렉려력련렵렸로록롤롬롭료루룩룹류륭르른를름릅리립링마만많말맙망맞매맨먹먼멀멋메멕며면명모목몰못무문물뭐뭔미민밀밍바반받발방배백밴버번벌법베벤벨벽변별볏보복본볼봅봇봐부분불브블비빕빠빡빨빴뽑쁘쁜쁠사살상새색샤샷서선설성세센셈셋셌셔션셨소속손솜송수순술숨쉬쉴쉽슈스슨슬습승시식신실심십싱싹쌓써썩썼쓰쓱쓸씨아악안않알압았애앱야약양어억언얻얼엄업없었에엔엘여역연열였영예오온올옵와완왔왕요용우운울움웃워원월웠웨위유으은을음응의이인일잃임입있잉잊자작잔잘잠장재쟁저적전절점접정제져졌조족존좀종좋죄죠주죽준줄줍중줘쥐즈즉즐지직진질집짚짜짝짱쩍쩔쪽차착찬참찾채챔처척철첫청체쳐쳤초총최추축출충취츠치친칠침칩카캐커컨컬컴케켓켜코콜콩콰쿠퀘퀵크클키킨타탁탄탈태택터턴털테텐토톤통퇴투튕튜트특틀틈티팁팅파판패퍼페펙펜펴편평폐포폰폴표품퓨프픈플피핀필하한할함합항해했행향허헝헨혀혔형호혹홀홈홍화확활회획효후훈훌휘휴흐흡희히힌힘]";
                    default:
                        // The default set adds accented Latin letters, Cyrillic letters and a few
                        // symbols to the shared ASCII set.
                        return @"[ !&'()+,\-.0123456789:;=?@ABCDEFGHIJKLMNOPQRSTUVWXYZ\\abcdefghijklmnopqrstuvwxyz{|}¡ª°º¿ÀÁÄÇÈÉÍÖÚÜßàáâãäçèéêëìíîïñòóôõöùúûüğİıŞşАБВГДЕЖЗИЙКЛМНОПРСТУФХЦЧШЩЪЫЬЭЮЯабвгдежзийклмнопрстуфхцчшщыьэюя…]";
                }
            }
        }

        /// <summary>
        /// These are readonly instance fields, not constants, and this class never checks Name
        /// against them.
        /// </summary>
        public readonly int NameMaxLength = 10;
        public readonly int NameMinLength = 2;

        // PLAYER CARD AWARDED
        public abstract bool PlayerCardAwarded { get; set; }

        // PRESTIGE
        public abstract uint Prestige { get; set; }

        // SKIN
        public abstract ushort Skin { get; set; }

        // IDISPOSABLE

        public abstract void Dispose();
    }
}
