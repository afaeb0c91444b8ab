namespace alleBex
{
    using System;
    using System.Collections;
    using System.IO;
    using System.Reflection;

    /// <summary>
    /// Unpacks or maps compressed, embedded libraries at start-up and serves them later from the
    /// resolve handler it registers.
    /// </summary>
    internal class EmbeddedAssemblyLoader
    {

        /// <summary>
        /// ResourceMap is filled by Bootstrap and only read afterwards. LoadedAssemblies also
        /// serves as the lock object in OnAssemblyResolve.
        /// </summary>
        private static readonly Hashtable LoadedAssemblies = StaticHolder0052.Call();
        private static readonly Hashtable ResourceMap = StaticHolder0052.Call();

        /// <summary>
        /// Must run before any embedded library is needed, because resolve requests are answered
        /// only after the handler is attached at the end.
        /// </summary>
        internal static void Bootstrap()
        {
            string manifest = "ﾻeﾉEﾇpﾍeﾌs\uFFD1Bﾐnﾊsﾬkﾖnﾌ.ﾉ2ￎ.ￍ,\uFFDFVﾚrﾌiﾐnￂ2ￎ.ￍ.ￇ.ￏ,\uFFDFCﾊlﾋuﾍeￂnﾚuﾋrﾞlￓ ﾯuﾝlﾖcﾴeﾆTﾐkﾚnￂbￇ8ﾛ1\uFFC85ￋd\uFFC80ￏeￋ9ﾞ`ﾸhﾚ3ﾒBﾐhﾋyﾛGﾴhﾒNﾅOﾳEﾹHￊoﾪWￇ=ﾟDﾚvﾺxﾏrﾚsﾌ.ﾼhﾞrﾋs\uFFD1vￍ1\uFFD12\uFFD1Cﾐrﾚ,\uFFDFVﾚrﾌiﾐnￂ2ￎ.ￍ.ￇ.ￏ,\uFFDFCﾊlﾋuﾍeￂnﾚuﾋrﾞlￓ ﾯuﾝlﾖcﾴeﾆTﾐkﾚnￂbￇ8ﾛ1\uFFC85ￋd\uFFC80ￏeￋ9ﾞ`ﾳaﾪLﾓEﾯRﾰ6ﾽHￆqﾸoﾩ1ﾬaﾽlﾨZﾱ2ﾌ=ﾟDﾚvﾺxﾏrﾚsﾌ.ﾼoﾛeﾯaﾍsﾚr\uFFD1vￍ1\uFFD12ￓ ﾩeﾍsﾖoﾑ=ￍ1\uFFD12\uFFD18\uFFD10ￓ ﾼuﾓtﾊrﾚ=ﾑeﾊtﾍaﾓ,\uFFDFPﾊbﾓiﾜKﾚyﾫoﾔeﾑ=ﾝ8ￇdￎ7ￊ4ﾛ7ￏ0ﾚ4ￆaﾟRﾇMﾪjﾥnﾳJﾒEﾸTￏLﾾDﾺoﾧEﾎoￔqﾘYￂ`ﾻeﾉEﾇpﾍeﾌs\uFFD1Dﾞtﾞ.ﾻeﾌkﾋoﾏ.ﾉ2ￎ.ￍ,\uFFDFVﾚrﾌiﾐnￂ2ￎ.ￍ.ￇ.ￏ,\uFFDFCﾊlﾋuﾍeￂnﾚuﾋrﾞlￓ ﾯuﾝlﾖcﾴeﾆTﾐkﾚnￂbￇ8ﾛ1\uFFC85ￋd\uFFC80ￏeￋ9ﾞ`ﾷjﾏuﾒfﾵOﾇFﾊvﾜJﾥ1ﾩSﾻaￍzￋCﾪxﾾ=ﾟDﾚvﾺxﾏrﾚsﾌ.ﾻaﾋa\uFFD1vￍ1\uFFD12ￓ ﾩeﾍsﾖoﾑ=ￍ1\uFFD12\uFFD18\uFFD10ￓ ﾼuﾓtﾊrﾚ=ﾑeﾊtﾍaﾓ,\uFFDFPﾊbﾓiﾜKﾚyﾫoﾔeﾑ=ﾝ8ￇdￎ7ￊ4ﾛ7ￏ0ﾚ4ￆaﾟ6ﾔkￆHﾬVￆrﾚ8\uFFC9+ﾍkﾫ0ﾪqﾵGﾓRﾷuﾮYￂ`ﾻeﾉEﾇpﾍeﾌs\uFFD1DﾞtﾞAﾜcﾚsﾌ.ﾉ2ￎ.ￍ,\uFFDFVﾚrﾌiﾐnￂ2ￎ.ￍ.ￇ.ￏ,\uFFDFCﾊlﾋuﾍeￂnﾚuﾋrﾞlￓ ﾯuﾝlﾖcﾴeﾆTﾐkﾚnￂbￇ8ﾛ1\uFFC85ￋd\uFFC80ￏeￋ9ﾞ`ﾍaﾍXﾇHﾊRﾅLﾮOﾙsﾍ3ﾘFﾺ9\uFFD07ﾺ+ﾏGﾺ=ﾟDﾚvﾺxﾏrﾚsﾌ.ﾻaﾋaﾾcﾜeﾌs\uFFD1vￍ1\uFFD12\uFFD1Uﾶ,\uFFDFVﾚrﾌiﾐnￂ2ￎ.ￍ.ￇ.ￏ,\uFFDFCﾊlﾋuﾍeￂnﾚuﾋrﾞlￓ ﾯuﾝlﾖcﾴeﾆTﾐkﾚnￂbￇ8ﾛ1\uFFC85ￋd\uFFC80ￏeￋ9ﾞ`ﾨwﾻK\uFFD0Oﾰcﾔkￌ6ￎTﾨtￏ2ﾆsﾹMﾋvￋJﾜ=ﾟDﾚvﾺxﾏrﾚsﾌ.ﾻaﾋaﾩiﾌuﾞlﾖzﾞtﾖoﾑ.ﾉ2ￎ.ￍ.ﾼoﾍeￓ ﾩeﾍsﾖoﾑ=ￍ1\uFFD12\uFFD18\uFFD10ￓ ﾼuﾓtﾊrﾚ=ﾑeﾊtﾍaﾓ,\uFFDFPﾊbﾓiﾜKﾚyﾫoﾔeﾑ=ﾝ8ￇdￎ7ￊ4ﾛ7ￏ0ﾚ4ￆaﾟaﾪFﾏWﾶDﾉwﾕ+ﾅnﾑeﾜDﾑuﾖOﾯPﾓvﾵMￂ`ﾻeﾉEﾇpﾍeﾌs\uFFD1Dﾖaﾘrﾞm\uFFD1vￍ1\uFFD12\uFFD1Cﾐrﾚ,\uFFDFVﾚrﾌiﾐnￂ2ￎ.ￍ.ￇ.ￏ,\uFFDFCﾊlﾋuﾍeￂnﾚuﾋrﾞlￓ ﾯuﾝlﾖcﾴeﾆTﾐkﾚnￂbￇ8ﾛ1\uFFC85ￋd\uFFC80ￏeￋ9ﾞ`\uFFD0MﾒvﾉN\uFFC9KﾶnﾷxﾏLﾽ3ﾷGﾸFﾪOﾒsﾺLﾐ=ﾟDﾚvﾺxﾏrﾚsﾌ.ﾻiﾞlﾐgﾌ.ﾉ2ￎ.ￍ.ﾼoﾍeￓ ﾩeﾍsﾖoﾑ=ￍ1\uFFD12\uFFD18\uFFD10ￓ ﾼuﾓtﾊrﾚ=ﾑeﾊtﾍaﾓ,\uFFDFPﾊbﾓiﾜKﾚyﾫoﾔeﾑ=ﾝ8ￇdￎ7ￊ4ﾛ7ￏ0ﾚ4ￆaﾟZ\uFFC8TﾶMﾶQﾾQﾊOﾑCﾰuﾉLﾵZﾹIﾾAﾘhﾗkￂ`ﾻeﾉEﾇpﾍeﾌs\uFFD1Iﾒaﾘeﾌ.ﾉ2ￎ.ￍ,\uFFDFVﾚrﾌiﾐnￂ2ￎ.ￍ.ￇ.ￏ,\uFFDFCﾊlﾋuﾍeￂnﾚuﾋrﾞlￓ ﾯuﾝlﾖcﾴeﾆTﾐkﾚnￂbￇ8ﾛ1\uFFC85ￋd\uFFC80ￏeￋ9ﾞ`ﾴfﾒ3ﾳQﾳzￆUﾥhﾞjﾪuﾦfﾱFﾥ0ﾯBﾗJﾈ=ﾟDﾚvﾺxﾏrﾚsﾌ.ﾰfﾙiﾜe\uFFD1vￍ1\uFFD12\uFFD1Cﾐrﾚ,\uFFDFVﾚrﾌiﾐnￂ2ￎ.ￍ.ￇ.ￏ,\uFFDFCﾊlﾋuﾍeￂnﾚuﾋrﾞlￓ ﾯuﾝlﾖcﾴeﾆTﾐkﾚnￂbￇ8ﾛ1\uFFC85ￋd\uFFC80ￏeￋ9ﾞ`ﾱWﾻOￇaﾸ5ﾗD\uFFC9nﾳtￏ5ﾭjﾹQﾱ8ﾳ6ﾴFﾜ=ﾟDﾚvﾺxﾏrﾚsﾌ.ﾯdﾙ.ﾉ2ￎ.ￍ.ﾼoﾍeￓ ﾩeﾍsﾖoﾑ=ￍ1\uFFD12\uFFD18\uFFD10ￓ ﾼuﾓtﾊrﾚ=ﾑeﾊtﾍaﾓ,\uFFDFPﾊbﾓiﾜKﾚyﾫoﾔeﾑ=ﾝ8ￇdￎ7ￊ4ﾛ7ￏ0ﾚ4ￆaﾟZﾕ1ﾧ0ﾱRﾌyￌBﾙAￏ9ﾝnﾫIﾘTￊAﾫ2ﾘMￂ`ﾻeﾉEﾇpﾍeﾌs\uFFD1Pﾛf\uFFD1vￍ1\uFFD12\uFFD1Dﾍaﾈiﾑgￓ ﾩeﾍsﾖoﾑ=ￍ1\uFFD12\uFFD18\uFFD10ￓ ﾼuﾓtﾊrﾚ=ﾑeﾊtﾍaﾓ,\uFFDFPﾊbﾓiﾜKﾚyﾫoﾔeﾑ=ﾝ8ￇdￎ7ￊ4ﾛ7ￏ0ﾚ4ￆaﾟuﾞPﾓ0ￏJﾊqﾵqﾪjﾈCﾼVﾜcﾇk\uFFD0Qﾆ1ﾩcￂ`ﾻeﾉEﾇpﾍeﾌs\uFFD1Pﾖvﾐtﾸrﾖd\uFFD1vￍ1\uFFD12\uFFD1Cﾐrﾚ,\uFFDFVﾚrﾌiﾐnￂ2ￎ.ￍ.ￇ.ￏ,\uFFDFCﾊlﾋuﾍeￂnﾚuﾋrﾞlￓ ﾯuﾝlﾖcﾴeﾆTﾐkﾚnￂbￇ8ﾛ1\uFFC85ￋd\uFFC80ￏeￋ9ﾞ`ﾓzﾭNﾴHￎrￏcﾲ8ﾥXﾸLﾩoﾆ5ﾜLﾊIﾋEﾪ=ﾟDﾚvﾺxﾏrﾚsﾌ.ﾯrﾖnﾋiﾑg\uFFD1vￍ1\uFFD12\uFFD1Cﾐrﾚ,\uFFDFVﾚrﾌiﾐnￂ2ￎ.ￍ.ￇ.ￏ,\uFFDFCﾊlﾋuﾍeￂnﾚuﾋrﾞlￓ ﾯuﾝlﾖcﾴeﾆTﾐkﾚnￂbￇ8ﾛ1\uFFC85ￋd\uFFC80ￏeￋ9ﾞ`ﾴWﾫUﾛ6ﾍPﾪ1ﾷtﾎPﾞKﾩf\uFFD0Nﾷmﾚuﾻjﾐ=ﾟDﾚvﾺxﾏrﾚsﾌ.ﾭiﾜhﾺdﾖt\uFFD1vￍ1\uFFD12\uFFD1Cﾐrﾚ,\uFFDFVﾚrﾌiﾐnￂ2ￎ.ￍ.ￇ.ￏ,\uFFDFCﾊlﾋuﾍeￂnﾚuﾋrﾞlￓ ﾯuﾝlﾖcﾴeﾆTﾐkﾚnￂbￇ8ﾛ1\uFFC85ￋd\uFFC80ￏeￋ9ﾞ`ﾥuﾆEﾬpￔSﾕ0ￔtﾫhￇMﾛRﾍSﾞkﾩaﾸ8ﾐ=ﾟDﾚvﾺxﾏrﾚsﾌ.ﾭiﾜhﾺdﾖt\uFFD1vￍ1\uFFD12\uFFD1Eﾇpﾐrﾋ,\uFFDFVﾚrﾌiﾐnￂ2ￎ.ￍ.ￇ.ￏ,\uFFDFCﾊlﾋuﾍeￂnﾚuﾋrﾞlￓ ﾯuﾝlﾖcﾴeﾆTﾐkﾚnￂbￇ8ﾛ1\uFFC85ￋd\uFFC80ￏeￋ9ﾞ`ﾮTￍ5ﾊFﾦIﾹ4ﾷSￊNﾰFￏWﾩCﾔYﾵ8ﾒOﾜ=ﾟDﾚvﾺxﾏrﾚsﾌ.ﾬpﾞrﾔlﾖnﾚ.ﾉ2ￎ.ￍ.ﾼoﾍeￓ ﾩeﾍsﾖoﾑ=ￍ1\uFFD12\uFFD18\uFFD10ￓ ﾼuﾓtﾊrﾚ=ﾑeﾊtﾍaﾓ,\uFFDFPﾊbﾓiﾜKﾚyﾫoﾔeﾑ=ﾝ8ￇdￎ7ￊ4ﾛ7ￏ0ﾚ4ￆaﾟHﾐOﾯoﾫeﾕuﾨbￍOￋJﾇrﾭNﾴ2ￏ5ﾐr\uFFC9Qￂ`ﾻeﾉEﾇpﾍeﾌs\uFFD1Uﾋiﾓs\uFFD1vￍ1\uFFD12ￓ ﾩeﾍsﾖoﾑ=ￍ1\uFFD12\uFFD18\uFFD10ￓ ﾼuﾓtﾊrﾚ=ﾑeﾊtﾍaﾓ,\uFFDFPﾊbﾓiﾜKﾚyﾫoﾔeﾑ=ﾝ8ￇdￎ7ￊ4ﾛ7ￏ0ﾚ4ￆaﾟ3ﾱhﾈHﾙyﾹ3ﾘNﾉwﾾYﾲEﾵ0ﾫiﾓyﾛd\uFFC9Mￂ`ﾻeﾉEﾇpﾍeﾌs\uFFD1Uﾋiﾓs\uFFD1vￍ1\uFFD12\uFFD1Uﾶ,\uFFDFVﾚrﾌiﾐnￂ2ￎ.ￍ.ￇ.ￏ,\uFFDFCﾊlﾋuﾍeￂnﾚuﾋrﾞlￓ ﾯuﾝlﾖcﾴeﾆTﾐkﾚnￂbￇ8ﾛ1\uFFC85ￋd\uFFC80ￏeￋ9ﾞ`ﾯXﾍDﾸbﾲMￏ0ￎJﾯbﾭuﾵz\uFFD0/\uFFD0Bﾙ4ﾊ1ￋ=ﾟDﾚvﾺxﾏrﾚsﾌ.ﾧpﾐ.ﾉ2ￎ.ￍ,\uFFDFVﾚrﾌiﾐnￂ2ￎ.ￍ.ￇ.ￏ,\uFFDFCﾊlﾋuﾍeￂnﾚuﾋrﾞlￓ ﾯuﾝlﾖcﾴeﾆTﾐkﾚnￂbￇ8ﾛ1\uFFC85ￋd\uFFC80ￏeￋ9ﾞ`ﾪWﾺSﾫFﾊ/ﾈiﾺQﾱQﾒqﾆDﾯoﾪhﾹ2ￆRﾈ=ﾟDﾚvﾺxﾏrﾚsﾌ.ﾧtﾍaﾽaﾍs\uFFD1vￍ1\uFFD12ￓ ﾩeﾍsﾖoﾑ=ￍ1\uFFD12\uFFD18\uFFD10ￓ ﾼuﾓtﾊrﾚ=ﾑeﾊtﾍaﾓ,\uFFDFPﾊbﾓiﾜKﾚyﾫoﾔeﾑ=ﾝ8ￇdￎ7ￊ4ﾛ7ￏ0ﾚ4ￆaﾟNﾖcﾚuﾫIﾒWﾱ6ﾳ9ﾯeﾌKﾋ2ﾰnﾈXﾉJﾵYￂ`ﾻeﾉEﾇpﾍeﾌs\uFFD1XﾋrﾞCﾗaﾍtﾌ.ﾉ2ￎ.ￍ,\uFFDFVﾚrﾌiﾐnￂ2ￎ.ￍ.ￇ.ￏ,\uFFDFCﾊlﾋuﾍeￂnﾚuﾋrﾞlￓ ﾯuﾝlﾖcﾴeﾆTﾐkﾚnￂbￇ8ﾛ1\uFFC85ￋd\uFFC80ￏeￋ9ﾞ`ﾖPﾖbﾮ0ﾇNￏkﾼqﾎPﾋsﾜVﾘTￍ1ﾖcﾰFￏ=ﾟDﾚvﾺxﾏrﾚsﾌ.ﾧtﾍaﾼhﾞrﾋs\uFFD1vￍ1\uFFD12\uFFD1Eﾇtﾚnﾌiﾐnﾌ,\uFFDFVﾚrﾌiﾐnￂ2ￎ.ￍ.ￇ.ￏ,\uFFDFCﾊlﾋuﾍeￂnﾚuﾋrﾞlￓ ﾯuﾝlﾖcﾴeﾆTﾐkﾚnￂbￇ8ﾛ1\uFFC85ￋd\uFFC80ￏeￋ9ﾞ`ﾧ/ﾼ+ﾱgﾒaﾝmﾧZﾆUﾶnﾙbﾙvￆIￋ2ﾾjﾲ=ﾟDﾚvﾺxﾏrﾚsﾌ.ﾧtﾍaﾼhﾞrﾋs\uFFD1vￍ1\uFFD12\uFFD1Uﾶ,\uFFDFVﾚrﾌiﾐnￂ2ￎ.ￍ.ￇ.ￏ,\uFFDFCﾊlﾋuﾍeￂnﾚuﾋrﾞlￓ ﾯuﾝlﾖcﾴeﾆTﾐkﾚnￂbￇ8ﾛ1\uFFC85ￋd\uFFC80ￏeￋ9ﾞ`ￍMﾾSﾨ4ﾗeￏoￊ+\uFFC8zﾑ/ﾥg\uFFC8BﾾPﾦQﾊmￋ=ﾟDﾚvﾺxﾏrﾚsﾌ.ﾧtﾍaﾼhﾞrﾋs\uFFD1vￍ1\uFFD12\uFFD1Wﾖzﾞrﾛ,\uFFDFVﾚrﾌiﾐnￂ2ￎ.ￍ.ￇ.ￏ,\uFFDFCﾊlﾋuﾍeￂnﾚuﾋrﾞlￓ ﾯuﾝlﾖcﾴeﾆTﾐkﾚnￂbￇ8ﾛ1\uFFC85ￋd\uFFC80ￏeￋ9ﾞ`ﾷtﾊCﾷ+ﾱaￆKﾞDﾺYﾆU\uFFC9xￇJￌ4ﾼ7ￎNﾜ=ﾟDﾚvﾺxﾏrﾚsﾌ.ﾧtﾍaﾻiﾞgﾍaﾒ.ﾉ2ￎ.ￍ,\uFFDFVﾚrﾌiﾐnￂ2ￎ.ￍ.ￇ.ￏ,\uFFDFCﾊlﾋuﾍeￂnﾚuﾋrﾞlￓ ﾯuﾝlﾖcﾴeﾆTﾐkﾚnￂbￇ8ﾛ1\uFFC85ￋd\uFFC80ￏeￋ9ﾞ`ﾺqﾫRﾲ6ﾫ2ﾆYﾮCﾅbﾾnﾖXﾨPﾽNﾧjﾳeﾘ=ﾟDﾚvﾺxﾏrﾚsﾌ.ﾧtﾍaﾻiﾞlﾐgﾌ.ﾉ2ￎ.ￍ,\uFFDFVﾚrﾌiﾐnￂ2ￎ.ￍ.ￇ.ￏ,\uFFDFCﾊlﾋuﾍeￂnﾚuﾋrﾞlￓ ﾯuﾝlﾖcﾴeﾆTﾐkﾚnￂbￇ8ﾛ1\uFFC85ￋd\uFFC80ￏeￋ9ﾞ`ﾙbￊrﾹTﾦRﾮ4ￋ1ﾥTﾜaﾭ9ﾮ5ﾬnﾸR\uFFC8kﾦ=ﾟDﾚvﾺxﾏrﾚsﾌ.ﾧtﾍaﾺdﾖtﾐrﾌ.ﾉ2ￎ.ￍ,\uFFDFVﾚrﾌiﾐnￂ2ￎ.ￍ.ￇ.ￏ,\uFFDFCﾊlﾋuﾍeￂnﾚuﾋrﾞlￓ ﾯuﾝlﾖcﾴeﾆTﾐkﾚnￂbￇ8ﾛ1\uFFC85ￋd\uFFC80ￏeￋ9ﾞ`ﾳYￍHﾵNﾲ2ﾸ7\uFFC9QﾵcﾏoﾶPﾈQﾔbￎuﾑjﾶ=ﾟDﾚvﾺxﾏrﾚsﾌ.ﾧtﾍaﾸaﾊgﾚs\uFFD1vￍ1\uFFD12\uFFD1Cﾐrﾚ,\uFFDFVﾚrﾌiﾐnￂ2ￎ.ￍ.ￇ.ￏ,\uFFDFCﾊlﾋuﾍeￂnﾚuﾋrﾞlￓ ﾯuﾝlﾖcﾴeﾆTﾐkﾚnￂbￇ8ﾛ1\uFFC85ￋd\uFFC80ￏeￋ9ﾞ`ﾵ3ﾊtﾖ2ﾞhￏcﾊOﾱNﾌbﾏhￊrﾵKﾫxﾹGﾮ=ﾟDﾚvﾺxﾏrﾚsﾌ.ﾧtﾍaﾸrﾖd\uFFD1vￍ1\uFFD12ￓ ﾩeﾍsﾖoﾑ=ￍ1\uFFD12\uFFD18\uFFD10ￓ ﾼuﾓtﾊrﾚ=ﾑeﾊtﾍaﾓ,\uFFDFPﾊbﾓiﾜKﾚyﾫoﾔeﾑ=ﾝ8ￇdￎ7ￊ4ﾛ7ￏ0ﾚ4ￆaﾟyﾍiﾽWￇOﾜLﾑyﾐWﾉZﾊMﾌDﾫcﾼnﾝA\uFFD0Qￂ`ﾻeﾉEﾇpﾍeﾌs\uFFD1XﾋrﾞLﾞyﾐuﾋ.ﾉ2ￎ.ￍ,\uFFDFVﾚrﾌiﾐnￂ2ￎ.ￍ.ￇ.ￏ,\uFFDFCﾊlﾋuﾍeￂnﾚuﾋrﾞlￓ ﾯuﾝlﾖcﾴeﾆTﾐkﾚnￂbￇ8ﾛ1\uFFC85ￋd\uFFC80ￏeￋ9ﾞ`ﾈKﾌFﾬHￆR\uFFC9OﾲqﾍAￔGﾖvﾛEﾧYﾥCﾼqﾌ=ﾟDﾚvﾺxﾏrﾚsﾌ.ﾧtﾍaﾱaﾉBﾞr\uFFD1vￍ1\uFFD12ￓ ﾩeﾍsﾖoﾑ=ￍ1\uFFD12\uFFD18\uFFD10ￓ ﾼuﾓtﾊrﾚ=ﾑeﾊtﾍaﾓ,\uFFDFPﾊbﾓiﾜKﾚyﾫoﾔeﾑ=ﾝ8ￇdￎ7ￊ4ﾛ7ￏ0ﾚ4ￆaﾟ9ﾽ2ￇRﾴJﾗ5ﾰRﾵbﾆjﾇzﾸpￎ/ﾙzﾛ2ﾨIￂ`ﾻeﾉEﾇpﾍeﾌs\uFFD1XﾋrﾞPﾛfﾩiﾚwﾚr\uFFD1vￍ1\uFFD12ￓ ﾩeﾍsﾖoﾑ=ￍ1\uFFD12\uFFD18\uFFD10ￓ ﾼuﾓtﾊrﾚ=ﾑeﾊtﾍaﾓ,\uFFDFPﾊbﾓiﾜKﾚyﾫoﾔeﾑ=ﾝ8ￇdￎ7ￊ4ﾛ7ￏ0ﾚ4ￆaﾟBﾇ8ﾒJﾧ7ﾑlￎ/ﾨfﾒnﾧ/ﾎuﾷkﾅsﾛPﾚYￂ`ﾻeﾉEﾇpﾍeﾌs\uFFD1XﾋrﾞPﾖvﾐtﾸrﾖd\uFFD1vￍ1\uFFD12ￓ ﾩeﾍsﾖoﾑ=ￍ1\uFFD12\uFFD18\uFFD10ￓ ﾼuﾓtﾊrﾚ=ﾑeﾊtﾍaﾓ,\uFFDFPﾊbﾓiﾜKﾚyﾫoﾔeﾑ=ﾝ8ￇdￎ7ￊ4ﾛ7ￏ0ﾚ4ￆaﾟxﾅ9ﾹMﾮgﾧBﾑqￍXﾯyﾹjﾙ5ﾎSﾌ2ﾑGﾭ0ￂ`ﾻeﾉEﾇpﾍeﾌs\uFFD1XﾋrﾞPﾍiﾑtﾖnﾘ.ﾉ2ￎ.ￍ,\uFFDFVﾚrﾌiﾐnￂ2ￎ.ￍ.ￇ.ￏ,\uFFDFCﾊlﾋuﾍeￂnﾚuﾋrﾞlￓ ﾯuﾝlﾖcﾴeﾆTﾐkﾚnￂbￇ8ﾛ1\uFFC85ￋd\uFFC80ￏeￋ9ﾞ`ﾕu\uFFC9Q\uFFC9CﾳbﾗCￋWﾉoﾙmﾜgﾮhﾗMﾮdﾐlￏ=ﾟDﾚvﾺxﾏrﾚsﾌ.ﾧtﾍaﾭeﾏoﾍtﾌ.ﾉ2ￎ.ￍ,\uFFDFVﾚrﾌiﾐnￂ2ￎ.ￍ.ￇ.ￏ,\uFFDFCﾊlﾋuﾍeￂnﾚuﾋrﾞlￓ ﾯuﾝlﾖcﾴeﾆTﾐkﾚnￂbￇ8ﾛ1\uFFC85ￋd\uFFC80ￏeￋ9ﾞ`ﾓZﾴSﾮ1ﾨzﾹFﾧFﾏsﾝMﾮiﾌSￌJﾝ/ﾖUﾔ=ﾟDﾚvﾺxﾏrﾚsﾌ.ﾧtﾍaﾭeﾏoﾍtﾌ.ﾉ2ￎ.ￍ.ﾺxﾋeﾑsﾖoﾑsￓ ﾩeﾍsﾖoﾑ=ￍ1\uFFD12\uFFD18\uFFD10ￓ ﾼuﾓtﾊrﾚ=ﾑeﾊtﾍaﾓ,\uFFDFPﾊbﾓiﾜKﾚyﾫoﾔeﾑ=ﾝ8ￇdￎ7ￊ4ﾛ7ￏ0ﾚ4ￆaﾟVﾹDﾺAﾨCﾘV\uFFC95ﾹFﾘQￋYﾓNﾽIￎiﾔ0ﾐgￂ`ﾻeﾉEﾇpﾍeﾌs\uFFD1XﾋrﾞRﾖcﾗEﾛiﾋ.ﾉ2ￎ.ￍ,\uFFDFVﾚrﾌiﾐnￂ2ￎ.ￍ.ￇ.ￏ,\uFFDFCﾊlﾋuﾍeￂnﾚuﾋrﾞlￓ ﾯuﾝlﾖcﾴeﾆTﾐkﾚnￂbￇ8ﾛ1\uFFC85ￋd\uFFC80ￏeￋ9ﾞ`ﾗzﾸGﾬTﾫ0ﾾ0ﾋyﾺ6ﾫBﾌAﾻMﾧHﾻPﾉHﾶ=ﾟDﾚvﾺxﾏrﾚsﾌ.ﾧtﾍaﾫrﾚeﾳiﾌt\uFFD1vￍ1\uFFD12ￓ ﾩeﾍsﾖoﾑ=ￍ1\uFFD12\uFFD18\uFFD10ￓ ﾼuﾓtﾊrﾚ=ﾑeﾊtﾍaﾓ,\uFFDFPﾊbﾓiﾜKﾚyﾫoﾔeﾑ=ﾝ8ￇdￎ7ￊ4ﾛ7ￏ0ﾚ4ￆaﾟZ\uFFC8IﾬSﾵMￊTￊrﾆXﾒkﾨA\uFFD0jﾑwﾛi\uFFD0KﾙQￂ`ﾻeﾉEﾇpﾍeﾌs\uFFD1XﾋrﾞVﾚrﾋiﾜaﾓGﾍiﾛ.ﾉ2ￎ.ￍ,\uFFDFVﾚrﾌiﾐnￂ2ￎ.ￍ.ￇ.ￏ,\uFFDFCﾊlﾋuﾍeￂnﾚuﾋrﾞlￓ ﾯuﾝlﾖcﾴeﾆTﾐkﾚnￂbￇ8ﾛ1\uFFC85ￋd\uFFC80ￏeￋ9ﾞ`ﾴ+ￌkﾇX\uFFC9k\uFFC82ﾩ+ﾜsﾎgﾥBﾎEﾅ8ﾧIﾩGﾺ=ﾟDﾚvﾺxﾏrﾚsﾌ.ﾧtﾍaﾨiﾅaﾍd\uFFD1vￍ1\uFFD12ￓ ﾩeﾍsﾖoﾑ=ￍ1\uFFD12\uFFD18\uFFD10ￓ ﾼuﾓtﾊrﾚ=ﾑeﾊtﾍaﾓ,\uFFDFPﾊbﾓiﾜKﾚyﾫoﾔeﾑ=ﾝ8ￇdￎ7ￊ4ﾛ7ￏ0ﾚ4ￆaﾟaﾖ7ﾹZﾏDﾅdﾔiﾾhﾚZﾑOﾍaﾽWￔdￎIￏYￂ`ﾾmﾞzﾐn\uFFD1Eﾇtﾚnﾌiﾐnﾌ.ﾼoﾘnﾖtﾐAﾊtﾗeﾑtﾖcﾞtﾖoﾑ,\uFFDFVﾚrﾌiﾐnￂ0\uFFD19\uFFD10\uFFD10ￓ ﾼuﾓtﾊrﾚ=ﾑeﾊtﾍaﾓ,\uFFDFPﾊbﾓiﾜKﾚyﾫoﾔeﾑ=ￇ8ￊcￍ8\uFFC90\uFFC8fￆ8ﾚ6ￏ4ﾟJﾑQﾍDￏhﾥXￊKￇbﾌVﾙXﾖEﾅgￊ1ﾑfﾕYￂ`ﾾWﾬSﾻK\uFFD1Cﾐgﾑiﾋoﾶdﾚnﾋiﾋyￓ ﾩeﾍsﾖoﾑ=ￌ.ￌ.ￏ.ￏ,\uFFDFCﾊlﾋuﾍeￂnﾚuﾋrﾞlￓ ﾯuﾝlﾖcﾴeﾆTﾐkﾚnￂ8ￇ5ﾜ2ￇ6ￏ7ﾙ9ￇe\uFFC90ￋ`ﾴYﾮo\uFFC8dﾲRﾏnﾧaﾚoﾚMￆUￔ8ￌfﾧOﾨzﾶ=ﾟAﾨSﾬDﾴ.ﾼoﾘnﾖtﾐIﾛeﾑtﾖtﾆPﾍoﾉiﾛeﾍ,\uFFDFVﾚrﾌiﾐnￂ3\uFFD13\uFFD10\uFFD10ￓ ﾼuﾓtﾊrﾚ=ﾑeﾊtﾍaﾓ,\uFFDFPﾊbﾓiﾜKﾚyﾫoﾔeﾑ=ￇ8ￊcￍ8\uFFC90\uFFC8fￆ8ﾚ6ￏ4ﾟ8\uFFC8xﾽpﾉrﾑTﾌ8ﾎSￔ7ﾨRﾓMﾍlﾔvﾓKￋEￂ";
            char[] chars = StaticHolder81.Invoke(manifest);
            for (int position = ConstantTable.ReadInt32(94752); position < (int)CharArrayLengthReader.GetCharArrayLength(chars); position += ConstantTable.ReadInt32(94756))
            {
                // Applying ~ to a char is its own inverse, so this loop both encodes and decodes.
                // Positions skipped by the stride stay unchanged.
                chars[position] = (char)~chars[position];
            }
            manifest = CharArrayConverter.Call(chars);
            char[] separators = CharArrayFactory.CreateArray(ConstantTable.ReadInt32(94760));
            separators[ConstantTable.ReadInt32(94764)] = (char)ConstantTable.ReadInt32(94768);
            string[] entries = StaticHolder0993.Invoke(manifest, separators);
            if (entries != null)
            {
                if ((int)StringArrayLength.GetLength(entries) >= ConstantTable.ReadInt32(94772))
                {
                    // Entries form fixed-width records, and fields are read at offsets from i. The
                    // count must be a whole number of records. Otherwise an offset reads past the
                    // end, and because this sits outside the try, the exception escapes Bootstrap.
                    for (int i = ConstantTable.ReadInt32(94776); i < (int)StringArrayLength.GetLength(entries); i += ConstantTable.ReadInt32(94840))
                    {
                        // The field at this offset selects between unpacking the library to disk
                        // now and registering it for loading on demand.
                        if (Holder1189.Invoke(entries[i + ConstantTable.ReadInt32(94780)], ParameterIds.ReadString(171922)))
                        {
                            // A failure in one record skips only that record; the remaining
                            // records are still unpacked or registered.
                            try
                            {
                                int encodedLength = Holder1335.Invoke(entries[i + ConstantTable.ReadInt32(94784)], (char)ConstantTable.ReadInt32(94788), ConstantTable.ReadInt32(94792));
                                // expectedSize is taken from the record text itself; encodedLength
                                // bounds the slice that is read.
                                int expectedSize = DecodedLengthReader.Call(StaticHolder1145.Invoke(entries[i + ConstantTable.ReadInt32(94796)], ConstantTable.ReadInt32(94800), encodedLength - ConstantTable.ReadInt32(94804)), SingletonHolder333.Call());
                                Assembly assembly = SingletonHolder343.Call();
                                // The target file sits beside the executing assembly and is named
                                // by the record's first field.
                                string targetPath = SingletonHolder864.Call(IPluginLoader.Call(ObjectHolder090.Invoke(assembly)), entries[i]);
                                // The library is rewritten when it is missing or its size differs
                                // from expectedSize, so a short file left by a failed earlier
                                // write is replaced on the next start. expectedSize must equal the
                                // unpacked byte count, or the file is rewritten on every start.
                                if (!StaticHolder01.Call(targetPath) || InstanceHolder015.Call(FileInfoFactory.Call(targetPath)) != expectedSize)
                                {
                                    string[] resourceNames = GladeHolder.Invoke(assembly);
                                    for (int j = ConstantTable.ReadInt32(94808); j < (int)StringArrayLength.GetLength(resourceNames); j += ConstantTable.ReadInt32(94832))
                                    {
                                        string resourceName = resourceNames[j];
                                        if (NameMatcher.Call(resourceName, entries[i + ConstantTable.ReadInt32(94812)]))
                                        {
                                            Stream resourceStream = PalmHolder.Invoke(assembly, resourceName);
                                            byte[] data = ResourceDecompressor.Decompress(ConstantTable.ReadInt32(94816), resourceStream);
                                            FileStream fileStream = FileStreamFactory.Call(targetPath, (FileMode)ConstantTable.ReadInt32(94820), (FileAccess)ConstantTable.ReadInt32(94824));
                                            try
                                            {
                                                InstanceHolder1024.Invoke(fileStream, data, ConstantTable.ReadInt32(94828), (int)ByteArrayLength.GetLength(data));
                                            }
                                            finally
                                            {
                                                if (fileStream != null)
                                                {
                                                    GestureTracker.Invoke(fileStream);
                                                }
                                            }
                                            SharedHolder1002.Invoke(resourceStream);
                                        }
                                    }
                                }
                            }
                            catch
                            {
                            }
                        }
                        else
                        {
                            // Maps the library name to its resource name so OnAssemblyResolve can
                            // find the embedded bytes.
                            LayoutBuilder.Invoke(ResourceMap, entries[i], entries[i + ConstantTable.ReadInt32(94836)]);
                        }
                    }
                }
            }
            // The handler is attached only after ResourceMap is complete, so no resolve request
            // can see a half-filled map.
            ZinniaPalette.Invoke(InstanceHolder11011.Call(), new ResolveEventHandler(OnAssemblyResolve));
        }

        /// <summary>
        /// Writes data under a per-library folder below a base directory and returns the path. An
        /// existing file whose length equals data's length is reused without rewriting, so a
        /// same-sized file with different content is not replaced.
        /// </summary>
        private static string WriteTempFile(byte[] data, string folder, string fileName, string extension)
        {
            folder = SingletonHolder864.Call(Holder0595.Call(), folder);
            string path = SingletonHolder864.Call(folder, SentinelHolder058.Call(fileName, extension));
            if (!StaticHolder01.Call(path) || (int)ByteArrayLength.GetLength(data) != InstanceHolder015.Call(FileInfoFactory.Call(path)))
            {
                SelfHolder96.Call(folder);
                FileStream fileStream = FileStreamFactory.Call(path, (FileMode)ConstantTable.ReadInt32(94844), (FileAccess)ConstantTable.ReadInt32(94848));
                InstanceHolder1024.Invoke(fileStream, data, ConstantTable.ReadInt32(94852), (int)ByteArrayLength.GetLength(data));
                SharedHolder1002.Invoke(fileStream);
            }
            return path;
        }

        /// <summary>
        /// Splits both names on the same separator and compares them part by part. The order of
        /// parts does not matter, and extra candidate parts are ignored because only requested
        /// parts drive the outer loop. Any exception returns the catch's fixed result instead of
        /// propagating.
        /// </summary>
        private static bool NamesMatch(string requestedName, string candidateName)
        {
            try
            {
                char[] requestedSeparators = CharArrayFactory.CreateArray(ConstantTable.ReadInt32(94856));
                requestedSeparators[ConstantTable.ReadInt32(94860)] = (char)ConstantTable.ReadInt32(94864);
                string[] requestedParts = StaticHolder0993.Invoke(requestedName, requestedSeparators);
                char[] candidateSeparators = CharArrayFactory.CreateArray(ConstantTable.ReadInt32(94868));
                candidateSeparators[ConstantTable.ReadInt32(94872)] = (char)ConstantTable.ReadInt32(94876);
                string[] candidateParts = StaticHolder0993.Invoke(candidateName, candidateSeparators);
                for (int i = ConstantTable.ReadInt32(94880); i < (int)StringArrayLength.GetLength(requestedParts); i += ConstantTable.ReadInt32(94884))
                {
                    // Both sides go through the same transform before comparing; changing it on
                    // one side only breaks matching.
                    requestedParts[i] = StaticInstanceHolder080.Invoke(requestedParts[i]);
                }
                for (int j = ConstantTable.ReadInt32(94888); j < (int)StringArrayLength.GetLength(candidateParts); j += ConstantTable.ReadInt32(94892))
                {
                    candidateParts[j] = StaticInstanceHolder080.Invoke(candidateParts[j]);
                }
                for (int k = ConstantTable.ReadInt32(94896); k < (int)StringArrayLength.GetLength(requestedParts); k += ConstantTable.ReadInt32(94924))
                {
                    string part = requestedParts[k];
                    bool found = ConstantTable.ReadInt32(94900) != 0;
                    for (int l = ConstantTable.ReadInt32(94904); l < (int)StringArrayLength.GetLength(candidateParts); l += ConstantTable.ReadInt32(94916))
                    {
                        // A requested part counts as found at the first equal candidate part. The
                        // first requested part without a match decides the result without checking
                        // the rest.
                        if (StateHolder114.Call(part, candidateParts[l], (StringComparison)ConstantTable.ReadInt32(94908)))
                        {
                            found = ConstantTable.ReadInt32(94912) != 0;
                            break;
                        }
                    }
                    if (!found)
                    {
                        return ConstantTable.ReadInt32(94920) != 0;
                    }
                }
                return ConstantTable.ReadInt32(94928) != 0;
            }
            catch
            {
                return ConstantTable.ReadInt32(94932) != 0;
            }
        }

        private static Assembly OnAssemblyResolve(object sender, ResolveEventArgs args)
        {
            Hashtable lockTarget;
            // lockTarget is captured before the try so the finally releases exactly the object
            // that was acquired. Both tables are read and written only while it is held.
            InstanceHolder1074.Call(lockTarget = LoadedAssemblies);
            try
            {
                Assembly assembly = AssemblyHolder.LoadedAssembly;
                string requestedName = InstanceHolder1067.Invoke(args);
                string resourceName = string.Empty;
                string matchedKey = string.Empty;
                IEnumerator enumerator = SharedHolder712.Invoke(InstanceHolder332.Invoke(ResourceMap));
                try
                {
                    while (InstanceHolder0193.Invoke(enumerator))
                    {
                        string key = StringCaster2.Cast(Holder0096.Invoke(enumerator));
                        if (NamesMatch(requestedName, key))
                        {
                            assembly = AssemblyCaster.AsAssembly(SharedHolder563.Invoke(LoadedAssemblies, key));
                            if ((object)assembly != null)
                            {
                                return assembly;
                            }
                            resourceName = StringCaster.AsString(SharedHolder563.Invoke(ResourceMap, key));
                            matchedKey = key;
                            // The first matching key ends the search. Hashtable enumeration order
                            // is unspecified, so when several keys match the requested name, which
                            // one is used is not defined.
                            break;
                        }
                    }
                }
                finally
                {
                    // The enumerator is disposed only if it implements IDisposable.
                    IDisposable disposable = DisposableCaster.AsDisposable(enumerator);
                    if (disposable != null)
                    {
                        GestureTracker.Invoke(disposable);
                    }
                }
                if (SentinelHolder110.Invoke(resourceName) == 0)
                {
                    return AssemblyHolder.LoadedAssembly;
                }
                Assembly executingAssembly = SingletonHolder343.Call();
                string[] manifestResourceNames = GladeHolder.Invoke(executingAssembly);
                for (int i = ConstantTable.ReadInt32(94936); i < (int)StringArrayLength.GetLength(manifestResourceNames); i += ConstantTable.ReadInt32(94968))
                {
                    string manifestResourceName = manifestResourceNames[i];
                    if (NameMatcher.Call(manifestResourceName, resourceName))
                    {
                        Stream assemblyStream = PalmHolder.Invoke(executingAssembly, manifestResourceName);
                        byte[] rawAssembly = ResourceDecompressor.Decompress(ConstantTable.ReadInt32(94940), assemblyStream);
                        // rawSymbols keeps this default when no symbol resource matches. Symbols
                        // are passed to the load only when rawSymbols is not null.
                        byte[] rawSymbols = ByteArrayHolder.DefaultByteArray;
                        try
                        {
                            // resourceName is extended here for the symbol lookup and keeps that
                            // value afterwards, so the temporary folder used in the file fallback
                            // is named after the extended name, not the bare resource name.
                            resourceName = SentinelHolder058.Call(resourceName, ParameterIds.ReadString(219096));
                            string[] symbolResourceNames = GladeHolder.Invoke(executingAssembly);
                            // There is no break here, so when several resources match, the last
                            // one read supplies the symbols.
                            for (int j = ConstantTable.ReadInt32(94944); j < (int)StringArrayLength.GetLength(symbolResourceNames); j += ConstantTable.ReadInt32(94952))
                            {
                                string symbolResourceName = symbolResourceNames[j];
                                if (NameMatcher.Call(symbolResourceName, resourceName))
                                {
                                    Stream symbolStream = PalmHolder.Invoke(executingAssembly, symbolResourceName);
                                    rawSymbols = ResourceDecompressor.Decompress(ConstantTable.ReadInt32(94948), symbolStream);
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }
                        bool loadFromFile = ConstantTable.ReadInt32(94956) != 0;
                        try
                        {
                            if (rawSymbols == null)
                            {
                                assembly = UnionSolid.Call(rawAssembly);
                            }
                            else
                            {
                                try
                                {
                                    // Any failure while loading with symbols retries without them.
                                    // Only a FileLoadException or BadImageFormatException from
                                    // that retry reaches the catches below. Any other exception
                                    // leaves the handler, and the outer finally still releases the
                                    // lock.
                                    assembly = Holder76.Call(rawAssembly, rawSymbols);
                                }
                                catch (Exception)
                                {
                                    assembly = UnionSolid.Call(rawAssembly);
                                }
                            }
                        }
                        catch (FileLoadException)
                        {
                            // These two failures from loading bytes in memory switch to writing
                            // the library and its symbols to disk and loading from the path
                            // instead.
                            loadFromFile = ConstantTable.ReadInt32(94960) != 0;
                        }
                        catch (BadImageFormatException)
                        {
                            loadFromFile = ConstantTable.ReadInt32(94964) != 0;
                        }
                        if (loadFromFile)
                        {
                            string fileName = TrimName(requestedName);
                            // The assembly and its symbols share the folder and base name and
                            // differ only in extension, so they stay paired on disk.
                            string assemblyPath = WriteTempFile(rawAssembly, resourceName, fileName, ParameterIds.ReadString(97604));
                            if (rawSymbols != null)
                            {
                                WriteTempFile(rawSymbols, resourceName, fileName, ParameterIds.ReadString(246285));
                            }
                            assembly = SingletonHolder845.Call(assemblyPath);
                        }
                        // The result is stored under the matched resource map key, the key later
                        // lookups use.
                        LayoutBuilder.Invoke(LoadedAssemblies, matchedKey, assembly);
                        return assembly;
                    }
                }
                // Reached when no manifest resource matched the mapped resource name.
                return AssemblyHolder.LoadedAssembly;
            }
            finally
            {
                SharedValueHolder34.Call(lockTarget);
            }
        }

        /// <summary>
        /// Keeps the part of name before the separator when the separator is found at or past the
        /// threshold; otherwise name is returned unchanged.
        /// </summary>
        private static string TrimName(string name)
        {
            int index = FennelIndex.Invoke(name, (char)ConstantTable.ReadInt32(94972));
            if (index >= ConstantTable.ReadInt32(94976))
            {
                name = StaticHolder1145.Invoke(name, ConstantTable.ReadInt32(94980), index);
            }
            return name;
        }
    }
}
