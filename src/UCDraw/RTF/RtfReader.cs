/*
 * Parses RTF text into an RtfDocument. ReadNextToken turns characters from the current TextReader
 * into group, keyword, control and text tokens. The recursive Read walks those tokens, going one
 * level deeper for each group. Header keywords fill Document.Head, and once a paragraph or
 * character-format keyword switches on content collection, accepted tokens become text of the
 * current paragraph in Document.Body. The Load overloads start a fresh document, while Load2Doc
 * and ReadRtf2Draw keep reading into the existing one. A separate path, ReadDrawText, builds
 * paragraphs from a plain caret-marked text format. All readers share the current and previous
 * token, the TextReader and the first-token-in-group flag as fields, so helper parsers handed this
 * instance advance the same stream.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.IO;
using EltaVikDrawLib;

namespace UCDraw.RTF
{
    public class RtfReader
    {

        /// <summary>
        /// Replaced on every ReadNextToken call, which first copies the old value into myLastToken.
        /// FirstTokenInGroup is derived from that pair.
        /// </summary>
        private RtfToken myCurrentToken = null;
        private RtfToken myLastToken = null;

        public LogFont DefaultPixelFont { get; set; }

        //文档默认字体标识
        public RtfControlNumElement DefaultFontIndex { get; set; }

        /// <summary>
        /// Because the property and ReadNextToken use the same field, a token assigned here is what
        /// the main loop and helpers inspect, and it becomes myLastToken on the next read.
        /// </summary>
        public RtfToken CurrentToken { get { return myCurrentToken; } set { myCurrentToken = value; } }

        /// <summary>
        /// Only Load and CreateDocByDrawText assign a new document. Load2Doc, ReadRtf2Draw and
        /// LoadDrawText all write into whatever is already here, so one of the first two must run
        /// before them on this instance.
        /// </summary>
        public RtfDocument Document;

        /// <summary>
        /// Every token and character reader pulls from this one reader. Each entry point swaps it
        /// for the reader it is given.
        /// </summary>
        private TextReader txtReader;
        //用来遍历读到的元素
        private LinkedList<RtfElement> rtfElements;

        /// <summary>
        /// The value TextReader.Read and Peek return once input is exhausted.
        /// </summary>
        private const int EOF = -1;

        /// <summary>
        /// Separate from Document.Head.FontTable, which the fonttbl case fills. In the shown code
        /// it is only read, by the af case, through an index taken from the keyword parameter.
        /// </summary>
        RtfFontTable myFontTable = new RtfFontTable();
        public RtfFontTable FontTable { get { return myFontTable; } }

        /// <summary>
        /// True only while the token just read directly follows a '{'. The default keyword case
        /// uses it to recognise a group that opens with \* and skip it whole.
        /// </summary>
        private bool bolFirstTokenInGroup = false;

        public bool FirstTokenInGroup { get { return bolFirstTokenInGroup; } }

        /// <summary>
        /// Set by the first paragraph or character-format keyword and reset only when Load starts a
        /// new document, so collecting body text stays on for later Load2Doc and ReadRtf2Draw
        /// calls on the same instance. Until it is set, text such as
        /// that inside header tables is not collected.
        /// </summary>
        private bool bolStartContent = false;

        /// <summary>How many groups the current Read level is nested in; 1 inside the outermost.</summary>
        private int groupDepth = 0;

        /// <summary>
        /// The file stream is disposed before returning, so the document has been fully read by
        /// then. The return value is the Document field set by the TextReader overload.
        /// </summary>
        public RtfDocument Load(string fileName)
        {
            using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                Load(fs);
            }
            return Document;
        }

        public RtfDocument Load(Stream stream)
        {
            var strReader = new StreamReader(stream, System.Text.Encoding.ASCII);
            return Load(strReader);
        }

        /// <summary>
        /// Only the document and the content flag are reset here. The current token, group depth
        /// and superscript state carry over from any earlier read on this instance.
        /// </summary>
        public RtfDocument Load(TextReader reader)
        {
            txtReader = reader;
            Document = new RtfDocument();
            bolStartContent = false;
            Read();
            return Document;
        }

        /// <summary>
        /// Reads more RTF into the current Document without creating a new one or clearing
        /// bolStartContent. Body text in the new input is therefore collected from its first token
        /// if an earlier read already turned collection on.
        /// </summary>
        public void Load2Doc(TextReader reader)
        {
            txtReader = reader;
            Read();
        }

        StringBuilder drawData;
        /// <summary>
        /// 读rtf到可绘制的字符串
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        public string ReadRtf2Draw(TextReader reader)
        {
            txtReader = reader;
            drawData = new StringBuilder();
            Read();
            int iParagraph = 0;
            foreach (RtfElement element in Document.Body)
            {
                if (element is RtfParagraph)
                {
                    drawData.Append((element as RtfParagraph).ToDrawString());
                }
                else
                {
                }
                iParagraph++;
            }
            string strData = drawData.ToString();
            return strData;
        }

        public void Read()
        {

            // Helpers called from the switch may call ReadNextToken themselves and move the stream
            // on. The next loop pass continues from wherever they stopped, not from the keyword
            // that called them.
            while ((myCurrentToken = ReadNextToken()).Type != RtfTokenType.Eof)
            {
                // Every token of any type is offered to RtfElementParses.Accept once collection is
                // on, before its own keyword handling below. Only tokens Accept takes are wrapped
                // in an RtfString and appended to the current paragraph.
                if (bolStartContent && !Document.Body.CurrentParagraph.Locked)
                {
                    RtfString f = new RtfString();
                    if (RtfElementParses.Accept(CurrentToken, f))
                    {
                        Document.Body.CurrentParagraph.Elements.AddLast(f);
                    }
                    else
                    {

                    }
                }

                if (myCurrentToken.Type == RtfTokenType.GroupEnd)
                {
                    // Closing the outermost group after collection has started locks the current
                    // paragraph, and the check above then adds nothing more to it; an inline group
                    // such as {\b ...} leaves it open for the text that follows. Nothing in this
                    // reader sets Locked back to false.
                    if (bolStartContent && groupDepth == 1)
                    {
                        Document.Body.CurrentParagraph.Locked = true;
                    }

                    // Leaving the loop returns this call to the level that opened the group, which
                    // carries on after its '}'.
                    break;
                }
                else if (myCurrentToken.Type == RtfTokenType.GroupStart)
                {
                    // The depth lets the lock check tell the outermost group from inline ones. For
                    // example, in {\rtf1 {\b x}} the whole document runs at depth 1 and the \b
                    // group at depth 2.
                    groupDepth++;
                    Read();//这里ignore掉GroupStart对。
                    groupDepth--;
                }
                //读取所有的控制符。
                if (myCurrentToken.Type == RtfTokenType.Control || myCurrentToken.Type == RtfTokenType.Keyword || myCurrentToken.Type == RtfTokenType.ExtKeyword)
                {
                    #region 遍历RTF文件中的关键词
                    // After a nested group returns, myCurrentToken is normally that group's '}',
                    // which this test skips. Only keyword-like tokens reach the switch, and keys
                    // not listed fall to the default.
                    switch (myCurrentToken.Key)
                    {
                        case "rtf":
                            // Creates the head, so the header keywords that write to
                            // Document.Head, such as ansi and ansicpg, depend on \rtf coming
                            // first. The version is kept as the parameter's text: \rtf1 stores
                            // "1".
                            Document.Head = new RtfHead();//新建一个表头节点
                            Document.Head.RtfVersion = new RtfControlDataElement(myCurrentToken.Key, Convert.ToString(myCurrentToken.Param));
                            break;

                        case "fromhtml":
                            // Hands reading to RtfElementParses with this instance. Returning then
                            // ends this level at once, so the enclosing level reads whatever
                            // follows.
                            string fromHtml = RtfElementParses.ReadHtmlContent(this);
                            return;

                        case "listtable":
                            // Returning right after ReadListTable ends this level without looking
                            // at further tokens here.
                            RtfElementParses.ReadListTable(this);
                            return;

                        case "listoverride":
                            // ReadToEndGround discards the rest of this group's characters without
                            // tokenizing them, so nothing inside reaches the document. It leaves
                            // the closing '}' unread, so this loop still sees the GroupEnd and
                            // ends the level normally.
                            this.ReadToEndGround();
                            break;

                        case "ansi":
                            Document.Head.Charset = new RtfControlElement(myCurrentToken.Key);//此处是ansi
                            break;
                        case "ansicpg":
                            // Stores the code page number under the head's DefaultFont, for
                            // example \ansicpg936 stores 936.
                            Document.Head.DefaultFont = new RtfControlNumElement(myCurrentToken.Key, myCurrentToken.Param);
                            break;
                        case "fonttbl":
                            // ReadFontTable advances the shared reader through the table. Its
                            // result goes to the head, not to this reader's FontTable property.
                            Document.Head.FontTable = RtfElementParses.ReadFontTable(this);
                            break;

                        case "listoverridetable":
                            break;

                        case "filetbl":
                            this.ReadToEndGround();
                            break;

                        case "colortbl":
                            // Returning ends this level right after the color table is read.
                            Document.Head.ColorTable = RtfElementParses.ReadColorTable(this);
                            return;
                        case "stylesheet":
                            this.ReadToEndGround();
                            break;
                        case "generator":
                            // Matched by key whether it arrives as \generator or \*\generator. The
                            // ExtKeyword skip in the default case therefore never hides it.
                            string gname = RtfElementParses.ReadInnerText(this, true);
                            Document.Head.Generator = new RtfControlElementExt("generator", gname);
                            break;
                        case "viewkind":
                            Document.Head.ViewKind = new RtfControlNumElement(myCurrentToken.Key, myCurrentToken.Param);
                            break;
                        case "info":
                            this.ReadToEndGround();
                            break;
                        case "headery":
                            break;
                        case "footery":
                            break;
                        case "header":
                            this.ReadToEndGround();
                            break;
                        case "headerl":
                            this.ReadToEndGround();
                            break;
                        case "headerr":
                            this.ReadToEndGround();
                            break;
                        case "headerf":
                            this.ReadToEndGround();
                            break;
                        case "footer":
                            this.ReadToEndGround();
                            break;
                        case "footerl":
                            this.ReadToEndGround();
                            break;
                        case "footerr":
                            this.ReadToEndGround();
                            break;
                        case "footerf":
                            this.ReadToEndGround();
                            break;
                        case "xmlns":
                            this.ReadToEndGround();
                            break;
                        case "nonesttables":
                            this.ReadToEndGround();
                            break;
                        case "xmlopen":
                            this.ReadToEndGround();
                            break;
                        case "revtbl":
                            this.ReadToEndGround();
                            break;
                        case "paperw":
                            int pw = this.CurrentToken.Param;
                            break;
                        case "paperh":
                            int ph = this.CurrentToken.Param;
                            break;
                        case "margl"://左
                            int lm = this.CurrentToken.Param;
                            break;
                        case "margr"://右
                            int rm = this.CurrentToken.Param;
                            break;
                        case "margb"://下
                            int bm = this.CurrentToken.Param;
                            break;
                        case "margt"://上
                            int tm = this.CurrentToken.Param;
                            break;
                        case "landscape":
                            bool lp = true;
                            break;
                        case "fchars":
                            break;
                        case "lchars":
                            this.ReadToEndGround();
                            break;
                        case "pnseclvl":
                            this.ReadToEndGround();
                            break;
                        case "pard":
                            //pard重置，需要保留格式
                            bolStartContent = true;
                            // Only \pard, \par and \page create Body. \sl, \slmult, \sb, \f, \fs, \lang
                            // and the script keywords use Document.Body directly, so they rely on
                            // one of these two coming earlier.
                            if (Document.Body == null)
                                Document.Body = new RtfBody();
                            // A pard marker goes into the body itself before the new paragraph is
                            // created.
                            Document.Body.AddLast(new RtfControlElement("pard"));
                            RtfParagraph p = Document.Body.CreateNewParagraph();
                            p.ClearFormat = true;//此段落之中清除格式
                            break;

                        case "par":
                            // \par and \page both start a new paragraph for the text that follows.
                            // Unlike \pard they add no marker and do not clear formatting.
                            bolStartContent = true;
                            if (Document.Body == null)
                                Document.Body = new RtfBody();
                            RtfParagraph pp = Document.Body.CreateNewParagraph();
                            break;

                        case "page":
                            bolStartContent = true;
                            if (Document.Body == null)
                                Document.Body = new RtfBody();
                            Document.Body.CreateNewParagraph();
                            break;
                        case "pagebb":
                            this.ReadToEndGround();
                            break;
                        case "ql":
                            break;
                        case "qc":
                            break;
                        case "qr":
                            break;
                        case "qj":
                            break;
                        case "sl":
                            bolStartContent = true;
                            // Only a positive \sl value is stored. \sl0 or a negative value leaves
                            // the paragraph's spacing as it was.
                            if (myCurrentToken.Param > 0)
                            {
                                if (Document.Body.CurrentParagraph.ParagraphFormat == null)
                                {
                                    Document.Body.CurrentParagraph.AddParagrahFormatInfor();
                                }
                                Document.Body.CurrentParagraph.ParagraphFormat.LineSpacing = myCurrentToken.Param;
                            }
                            break;
                        case "slmult":
                            bolStartContent = true;
                            // The format object is created on demand the first time any spacing
                            // keyword reaches the paragraph.
                            if (Document.Body.CurrentParagraph.ParagraphFormat == null)
                            {
                                Document.Body.CurrentParagraph.AddParagrahFormatInfor();
                            }
                            // \slmult1 turns multiple-line spacing on; \slmult0 or any other value
                            // turns it off.
                            Document.Body.CurrentParagraph.ParagraphFormat.MultipleLineSpacing = myCurrentToken.Param == 1;
                            break;
                        case "sb":
                            bolStartContent = true;
                            if (Document.Body.CurrentParagraph.ParagraphFormat == null)
                            {
                                Document.Body.CurrentParagraph.AddParagrahFormatInfor();
                            }
                            Document.Body.CurrentParagraph.ParagraphFormat.SpacingBefore = myCurrentToken.Param;
                            break;
                        case "sa":
                            break;
                        case "fi":
                            break;
                        case "brdrw":
                            break;

                        //listlevel
                        case "pn":
                            break;
                        case "pntext":
                            break;
                        case "pntxtb":
                            break;
                        case "pntxta":
                            break;
                        case "pnlvlbody":
                            break;
                        case "pnlvlblt":
                            break;
                        case "listtext":
                            this.ReadToEndGround();
                            break;
                        case "ls":
                            break;
                        case "li":
                            break;
                        case "line":
                            break;
                        case "insrsid":
                            break;
                        case "plain":
                            break;
                        case "f":
                            bolStartContent = true;
                            // The font index is appended to the paragraph's current font info
                            // rather than replacing an earlier entry, so several \f entries can
                            // stack up in order. \fs and \lang append the same way.
                            RtfString rs = Document.Body.CurrentParagraph.CurrentFontInfo;
                            rs.AddLast(new RtfControlNumElement("f", CurrentToken.Param));
                            break;
                        case "af":
                            Encoding encoder = FontTable[CurrentToken.Param].Encoding;
                            break;
                        case "fs":
                            bolStartContent = true;
                            Document.Body.CurrentParagraph.CurrentFontInfo.AddLast(new RtfControlNumElement("fs", CurrentToken.Param));
                            break;
                        case "lang":
                            bolStartContent = true;
                            Document.Body.CurrentParagraph.CurrentFontInfo.AddLast(new RtfControlNumElement("lang", CurrentToken.Param));
                            break;
                        case "cf":
                            break;
                        case "cb":
                        case "chcbpat":
                            break;
                        case "b":
                            break;
                        case "v":
                            break;

                        case "highlight":
                            break;
                        case "i":
                            break;
                        case "ul":
                            break;
                        case "ulnone":
                            break;
                        case "strike":
                            break;

                        //上下标
                        case "sub":
                            // If the current paragraph is a superscript or subscript, its
                            // EndScript is called before AddNewSubScript, so the new run starts
                            // with no script run current. \dn follows the same steps.
                            bolStartContent = true;
                            if (Document.Body.CurrentParagraph is RtfSuperScript)
                            {
                                (Document.Body.CurrentParagraph as RtfSuperScript).EndScript();
                            }
                            else if (Document.Body.CurrentParagraph is RtfSubScript)
                            {
                                (Document.Body.CurrentParagraph as RtfSubScript).EndScript();
                            }
                            Document.Body.CurrentParagraph.AddNewSubScript();
                            break;
                        case "super":
                            //上一个如果上标也是上标（主要是显示上标的时候没有控制字符，因此只按照字体特征识别）
                            if (bInUp)
                                continue;

                            bolStartContent = true;
                            if (Document.Body.CurrentParagraph is RtfSuperScript)
                            {
                                (Document.Body.CurrentParagraph as RtfSuperScript).EndScript();
                                bInUp = false;
                            }
                            else if (Document.Body.CurrentParagraph is RtfSubScript)
                            {
                                (Document.Body.CurrentParagraph as RtfSubScript).EndScript();
                            }
                            // Same sequence as \sub: any current script run gets EndScript first,
                            // then a superscript is added.
                            Document.Body.CurrentParagraph.AddNewSuperScript();
                            break;
                        //\up后\up0表示上标结束
                        case "up":
                            if (this.CurrentToken.Param != 0)
                            {
                                if (!bInUp
                                    && !(Document.Body.CurrentParagraph is RtfSuperScript))
                                {
                                    bolStartContent = true;
                                    Document.Body.CurrentParagraph.AddNewSuperScript();
                                }
                            }
                            else
                            {
                                if (Document.Body.CurrentParagraph is RtfSuperScript)
                                {
                                    (Document.Body.CurrentParagraph as RtfSuperScript).EndScript();
                                }
                                else if (Document.Body.CurrentParagraph is RtfSubScript)
                                {
                                    (Document.Body.CurrentParagraph as RtfSubScript).EndScript();
                                }
                            }
                            break;
                        case "dn":
                            bolStartContent = true;
                            if (Document.Body.CurrentParagraph is RtfSuperScript)
                            {
                                (Document.Body.CurrentParagraph as RtfSuperScript).EndScript();
                            }
                            else if (Document.Body.CurrentParagraph is RtfSubScript)
                            {
                                (Document.Body.CurrentParagraph as RtfSubScript).EndScript();
                            }
                            Document.Body.CurrentParagraph.AddNewSubScript();
                            break;
                        case "nosupersub":
                            // EndScript is called only when the current paragraph is a subscript.
                            if (Document.Body.CurrentParagraph is RtfSubScript)
                            {
                                (Document.Body.CurrentParagraph as RtfSubScript).EndScript();
                                bInUp = false;
                            }
                            break;

                        case "brdrb":
                            break;
                        case "brdrl":
                            break;
                        case "brdrr":
                            break;
                        case "brdrt":
                            break;

                        case "brdrcf":
                            break;
                        case "brdrs":
                            break;
                        case "brdrth":
                            break;
                        case "brdrdot":
                            break;
                        case "brdrdash":
                            break;
                        case "brdrdashd":
                            break;
                        case "brdrdashdd":
                            break;
                        case "brdrnil":
                            break;
                        case "brsp":
                            break;
                        case "chbrdr":
                            break;
                        case "bkmkstart":
                            break;
                        case "bkmkend":
                            break;

                        case "field":
                            ReadToEndGround();
                            break;

                        case "object":
                            this.ReadToEndGround();
                            break;
                        case "shppict":
                            //obj前的控制符
                            break;
                        case "nonshppict":
                            //obj前的另一个控制符
                            this.ReadToEndGround();
                            break;
                        case "pict":
                            break;
                        case "picscalex":
                            break;
                        case "picscaley":
                            break;
                        case "picwgoal":
                            break;
                        case "pichgoal":
                            break;
                        case "blipuid":
                            break;
                        case "emfblip":
                            break;
                        case "pngblip":
                            break;
                        case "jpegblip":
                            break;
                        case "macpict":
                            break;
                        case "pmmetafile":
                            break;
                        case "wmetafile":
                            break;
                        case "dibitmap":
                            break;
                        case "wbitmap":
                            break;
                        case "sp":
                            //{\sp{\sn dgshapetype}{\sv 203}}
                            //{\sp{\sn shapeType}{\sv 202}}
                            int iGroupDeep = 0;
                            string key = null,
                                value = null;
                            // Walks the \sp group with its own depth count. Each '{' raises it,
                            // each '}' lowers it, and the loop stops on the '}' that takes it
                            // below zero, which closes the group \sp opened. CurrentToken is the
                            // token ReadNextToken just returned, since both use the same field.
                            // Unlike ReadToEndGround, this loop consumes that closing '}' itself.
                            while (true)
                            {
                                if (ReadNextToken().Type == RtfTokenType.Eof)
                                    break;
                                if (CurrentToken.Type == RtfTokenType.GroupStart)
                                {
                                    iGroupDeep++;
                                }
                                else if (CurrentToken.Type == RtfTokenType.GroupEnd)
                                {
                                    iGroupDeep--;
                                    if (iGroupDeep < 0)
                                    {
                                        break;
                                    }
                                }
                                else
                                {
                                    if (CurrentToken.Key == "sn")
                                    {
                                        key = RtfElementParses.ReadInnerText(this, true);
                                    }
                                    else if (CurrentToken.Key == "sv")
                                    {
                                        value = RtfElementParses.ReadInnerText(this, true);
                                    }
                                }
                            }
                            break;
                        case "shptxt":
                            break;
                        case "shprslt":
                            this.ReadToEndGround();
                            break;
                        case "shp":
                            break;
                        case "shpleft":
                            break;
                        case "shptop":
                            break;
                        case "shpright":
                            break;
                        case "shpbottom":
                            break;
                        case "shplid":
                            break;
                        case "shpz":
                            break;
                        case "shpgrp":
                            break;
                        case "shpinst":
                            break;

                        #region 表格
                        case "intbl":
                        case "trowd":
                        case "itap":
                            break;
                        case "nesttableprops":
                            break;
                        case "row":
                            break;
                        case "nestrow":
                            break;
                        case "trrh":
                        case "trautofit":
                        case "irowband":
                        case "trhdr":
                        case "trkeep":
                        case "trkeepfollow":
                        case "trleft":
                        case "trqc":
                        case "trql":
                        case "trqr":
                        case "trcbpat":
                        case "trcfpat":
                        case "trpat":
                        case "trshdng":
                        case "trwWidth":
                        case "trwWidthA":
                        case "irow":
                        case "trpaddb":
                        case "trpaddl":
                        case "trpaddr":
                        case "trpaddt":
                        case "trpaddfb":
                        case "trpaddfl":
                        case "trpaddfr":
                        case "trpaddft":
                        case "lastrow":
                            break;

                        case "clvmgf":
                        case "clvmrg":
                        case "cellx":
                        case "clvertalt":
                        case "clvertalc":
                        case "clvertalb":
                        case "clNoWrap":
                        case "clcbpat":
                        case "clcfpat":
                        case "clpadl":
                        case "clpadt":
                        case "clpadr":
                        case "clpadb":
                        case "clbrdrl":
                        case "clbrdrt":
                        case "clbrdrr":
                        case "clbrdrb":
                        case "brdrtbl":
                        case "brdrnone":
                            break;
                        case "cell":
                            break;
                        case "nestcell":
                            break;
                        #endregion

                        default:
                            // An unknown keyword written as \* directly after '{' marks a
                            // destination this reader does not handle, so the rest of that group
                            // is skipped. Unknown keywords anywhere else are ignored and the
                            // group's text keeps being read.
                            if (CurrentToken.Type == RtfTokenType.ExtKeyword && FirstTokenInGroup)
                                this.ReadToEndGround();
                            else
                            {
                            }
                            break;
                    }
                    #endregion
                }
            }
        }

        #region 以下是UCDraw使用

        //用于创建字典
        public RtfDocument CreateDocByDrawText(TextReader reader)
        {
            // Starts a fresh document with an empty body and then reads the caret format. No head
            // is built, so DefaultFontIndex must be set by the caller beforehand, because
            // ReadDrawText reads its Number.
            txtReader = reader;
            Document = new RtfDocument();
            Document.Body = new RtfBody();
            ReadDrawText();
            return this.Document;
        }

        //用于加载RTF文件中的drawText
        public void LoadDrawText(TextReader reader)
        {
            // Takes the default font index from the existing head and appends the caret text to
            // the current document. An earlier Load must therefore have produced both Head and
            // Body.
            DefaultFontIndex = Document.Head.DefaultFontIndex;
            txtReader = reader;
            ReadDrawText();
        }

        public void ReadDrawText()
        {
            // Each call opens a new paragraph that clears inherited format. Its line spacing, bold
            // flag, font and size are then set from Document.DefaultRealFont before any text is
            // added.
            RtfParagraph p = Document.Body.CreateNewParagraph();
            p.AddParagrahFormatInfor();
            p.ClearFormat = true;
            string fontName = Document.DefaultRealFont.Name;
            // GetHeight gives the line height in pixels, and ×15 turns pixels into twips at 96 DPI
            // (1440 / 96). The minus sign asks for exact RTF line spacing: a 16-pixel height
            // becomes -240, exactly 12 pt.
            p.ParagraphFormat.LineSpacing = -(int)(new System.Drawing.Font(fontName, Document.DefaultRealFont.Size).GetHeight() * 15);
            p.ParagraphFormat.MultipleLineSpacing = false;
            p.ParagraphFormat.Bold = Document.DefaultRealFont.Bold;
            RtfString rsF = Document.Body.CurrentParagraph.CurrentFontInfo;
            rsF.AddLast(new RtfControlNumElement("f", DefaultFontIndex.Number));
            // \fs counts half-points, so a 10.5 pt default becomes 21. Convert.ToInt32 rounds
            // halves to even, so 10.25 pt (20.5) gives 20.
            rsF.AddLast(new RtfControlNumElement("fs", Convert.ToInt32(Document.DefaultRealFont.Size * 2)));

            DrawToken token;
            while ((token = this.ReadNextDrawToken()) != null)
            {
                if (token.Type == RtfDrawTokenType.Text)
                {
                    // Each text character becomes its own RtfString, built by FromInt from the
                    // character code and the code page 936 encoding, so n characters add n
                    // elements.
                    RtfString rs = RtfString.FromInt(token.Param, myEncoding);
                    Document.Body.CurrentParagraph.Elements.AddLast(rs);
                }
                else if (token.Key == "u")
                {
                    Document.Body.CurrentParagraph.AddNewSuperScript();
                }
                else if (token.Key == "d")
                {
                    Document.Body.CurrentParagraph.AddNewSubScript();
                }
                else if (token.Key == "n")
                {
                    // When the current paragraph is not a superscript it is cast to RtfSubScript,
                    // so ^n is expected only while a script run is current.
                    if (Document.Body.CurrentParagraph is RtfSuperScript)
                    {
                        (Document.Body.CurrentParagraph as RtfSuperScript).EndScript();
                    }
                    else
                    {
                        (Document.Body.CurrentParagraph as RtfSubScript).EndScript();
                    }
                }
                else if (token.Key == "par")
                {
                    // A line break, written as CR, LF or CRLF, starts a new paragraph.
                    Document.Body.CreateNewParagraph();
                }
            }
        }

        /// <summary>
        /// Reads one character per token. '^' plus a letter is a control, CR, LF or CRLF is a
        /// paragraph break, and any other character is text whose Param holds the character code.
        /// Returns null only at end of input. For ^u and ^d, everything up to and including the
        /// next space is skipped: '^u12 x' yields control u and then text 'x'.
        /// </summary>
        private DrawToken ReadNextDrawToken()
        {
            DrawToken token = new DrawToken();
            int c = this.txtReader.Read();
            if (c < 0)
            {
                return null;
            }
            if (c == '^')
            {
                token.Type = RtfDrawTokenType.Control;
                c = this.txtReader.Read();
                token.Key = Convert.ToString((char)c);
                if (c == 'u' || c == 'd')
                {
                    while (true)
                    {
                        c = this.txtReader.Read();
                        if (c < 0)
                            break;
                        if (c == ' ')
                            break;
                    }
                }
                else if (c == 'n')
                {
                }
            }
            else if (c == '\r')
            {
                // Peeking before reading lets a lone CR still end the paragraph while swallowing
                // the LF of a CRLF pair, so CRLF gives one break, not two.
                c = this.txtReader.Peek();
                if (c == 10)
                {
                    c = this.txtReader.Read();
                }
                token.Key = "par";
            }
            else if (c == 10)
            {
                token.Key = "par";
            }
            else
            {
                token.Type = RtfDrawTokenType.Text;
                token.Param = c;
            }
            return token;
        }

        #endregion


        #region 解析文件

        /// <summary>
        /// Builds a new token on each call after saving the previous one, so FirstTokenInGroup is
        /// true exactly when the previous token was '{'.
        /// </summary>
        public RtfToken ReadNextToken()
        {
            bolFirstTokenInGroup = false;
            myLastToken = myCurrentToken;
            if (myLastToken != null && myLastToken.Type == RtfTokenType.GroupStart)
            {
                bolFirstTokenInGroup = true;
            }
            int c = 0;
            this.myCurrentToken = new RtfToken();
            c = this.txtReader.Read();

            // The quote test uses the very first character read, before CR, LF, tab and NUL are
            // skipped below. The quoted run ends at the next quote or at end of input, with no
            // escape handling, and its content becomes a Text token.
            if (c == '"')
            {
                StringBuilder sb = new StringBuilder();
                while (true)
                {
                    c = this.txtReader.Read();
                    if (c < 0)
                        break;
                    if (c == '"')
                        break;
                    sb.Append((char)c);
                }
                myCurrentToken.Type = RtfTokenType.Text;
                myCurrentToken.Key = sb.ToString();
                return myCurrentToken;
            }
            // Spaces are not skipped here, so a space after a '}' starts a text token.
            while (c == '\r' || c == '\n' || c == '\t' || c == 0)//删除前面的所有空白
            {
                c = this.txtReader.Read();
            }

            if (c == EOF)
            {
                myCurrentToken.Type = RtfTokenType.Eof;
                return myCurrentToken;
            }

            switch ((char)c)
            {
                case '{':
                    myCurrentToken.Type = RtfTokenType.GroupStart;//取得是控制符号'{'
                    break;
                case '}':
                    myCurrentToken.Type = RtfTokenType.GroupEnd;//取得是控制符号'}'
                    break;
                case '\\':
                    ParseKeyword(myCurrentToken);
                    break;
                default:
                    myCurrentToken.Type = RtfTokenType.Text;
                    ParseText(c, myCurrentToken);
                    break;
            }
            return myCurrentToken;
        }
        //,42是'*'的ascii
        private void ParseKeyword(RtfToken token)
        {
            // Handles the character after a backslash. A letter starts a word keyword. Otherwise
            // one symbol is consumed: '*' marks the following keyword as an extension, an escaped
            // backslash or brace becomes literal text, and any other symbol is a one-character
            // control.
            int c = 0;
            bool bExt = false;
            c = this.txtReader.Peek();
            if (!Char.IsLetter((char)c))
            {
                c = txtReader.Read();
                if (c == 42)
                {
                    token.Type = RtfTokenType.Keyword;
                    // After '*' the reader stands on the backslash of the next keyword; this read
                    // drops it so ReadKeyword starts on the letters. For example, \*\generator
                    // yields ExtKeyword "generator".
                    c = txtReader.Read();
                    bExt = true;
                    c = ReadKeyword(token, bExt);
                }
                else if (c == '\\' || c == '{' || c == '}')
                {
                    token.Type = RtfTokenType.Text;
                    token.Key = ((char)c).ToString();
                }
                else
                {
                    token.Type = RtfTokenType.Control;
                    token.Key = ((char)c).ToString();
                    if (token.Key == "'")
                    {
                        StringBuilder sb = new StringBuilder();
                        // For \' the next two characters are taken as hex digits, so \'b5 gives
                        // Param 0xb5 = 181. Convert.ToInt32 with base 16 throws FormatException if
                        // they are not hex.
                        sb.Append((char)this.txtReader.Read());
                        sb.Append((char)this.txtReader.Read());
                        token.HasParam = true;
                        token.Param = Convert.ToInt32(sb.ToString().ToLower(), 16);
                    }
                }
            }
            else
                c = ReadKeyword(token, bExt);
        }
        //bExt为拓展字符，不常用
        private int ReadKeyword(RtfToken token, bool ext)
        {
            // Reads letters as the key, then an optional '-' and digits as the parameter, and
            // consumes one following space as the keyword delimiter. Returns the next unread
            // character. For example, "\fs24 x" yields key fs with Param 24 and leaves 'x' next,
            // and "\li-360" yields Param -360.
            int c;
            StringBuilder sbKeyword = new StringBuilder();
            c = this.txtReader.Peek();
            //关键字由字母组成
            while (Char.IsLetter((char)c))
            {
                this.txtReader.Read();
                sbKeyword.Append((char)c);
                c = txtReader.Peek();
            }
            if (ext)
            {
                token.Type = RtfTokenType.ExtKeyword;
            }
            else
            {
                token.Type = RtfTokenType.Keyword;
            }
            token.Key = sbKeyword.ToString();//用key储存关键字
            if (Char.IsDigit((char)c) || c == 45)//关键字后可带数字参数
            {
                token.HasParam = true;
                bool bNegative = false;
                if (c == 45)//负数
                {
                    bNegative = true;
                    this.txtReader.Read();
                }

                c = this.txtReader.Peek();
                StringBuilder sbParam = new StringBuilder();
                while (Char.IsDigit((char)c))//如果有数字则算在里面
                {
                    this.txtReader.Read();
                    sbParam.Append((char)c);
                    c = this.txtReader.Peek();
                }

                // A lone '-' with no digits leaves an empty string, on which Convert.ToInt32
                // throws FormatException. A digit run beyond Int32 range throws OverflowException.
                int iParam = Convert.ToInt32(sbParam.ToString());
                if (bNegative)
                {
                    iParam = -iParam;
                }

                token.Param = iParam;//用param修饰key（如：key为f无param则不知道是哪一种字体，如果是key为f param为2则表示为2号字体）
            }

            // Only one space is eaten, so in "\b  x" the second space starts the following text
            // token.
            if (c == ' ')
            {
                this.txtReader.Read();
            }

            return c;
        }

        //遍历txt文档剔除空白和杂乱字符
        private void ParseText(int c, RtfToken token)
        {
            // Collects characters up to the next backslash, brace or end of input, dropping CR,
            // LF, tab and NUL inside the run but keeping spaces. For example, a, b, CR, LF, c, d
            // followed by \par yields the key "abcd".
            StringBuilder sb = new StringBuilder(((char)c).ToString());//此时的c为txt文档中的第一个非空白非乱码字符
            c = ClearWhiteSpace();//跳过\n、\r、\t等字符
            while (c != '\\' && c != '}' && c != '{' && c != EOF)
            {
                this.txtReader.Read();
                sb.Append((char)c);
                c = ClearWhiteSpace();
            }
            token.Key = sb.ToString();
        }

        //窥视文档下一个token的Type
        public RtfTokenType PeekTokenType()
        {
            // Unlike ReadNextToken, this consumes any leading CR, LF, tab and NUL so the peeked
            // character is meaningful. Any backslash reports Control, even when it would become a
            // keyword or literal text.
            int c = this.txtReader.Peek();

            while (c == 13 || c == 10 || c == 9 || c == 0)
            {
                c = this.txtReader.Read();
                c = this.txtReader.Peek();
            }

            if (c == EOF)
            {
                return RtfTokenType.Eof;
            }

            switch ((char)c)
            {
                case '{':
                    return RtfTokenType.GroupStart;
                case '}':
                    return RtfTokenType.GroupEnd;
                case '\\':
                    return RtfTokenType.Control;
                default:
                    return RtfTokenType.Text;
            }
        }
        //去除空格和正确的换行
        private int ClearWhiteSpace()
        {
            // Consumes CR, LF, tab and NUL, then returns the next character without consuming it,
            // or -1 at end of input.
            int c = this.txtReader.Peek();
            while (c == '\r' || c == '\n' || c == '\t' || c == 0)
            {
                this.txtReader.Read();
                c = txtReader.Peek();
            }
            return c;
        }
        #endregion
        //按936代码页解码
        private Encoding myEncoding = Encoding.GetEncoding(936);
        //跳过直到当前组结束
        public void ReadToEndGround()
        {
            // Consumes characters while counting nested braces and stops at the first '}' that
            // would close the group it started in. That '}' is left unread, so the caller's next
            // ReadNextToken returns it as GroupEnd. Starting inside {\info{\title x}}, the inner
            // '{' and '}' take the count to 1 and back to 0, and the final '}' ends the loop.
            int GroupDeep = 0;

            while (true)
            {
                int c = this.txtReader.Peek();
                if (c == EOF)
                {
                    break;
                }
                else if (c == '{')
                {
                    GroupDeep++;
                }
                else if (c == '}')
                {
                    GroupDeep--;
                    if (GroupDeep < 0)
                    {
                        break;
                    }
                }
                c = this.txtReader.Read();
            }
        }

        public bool Accept(RtfToken token, StringBuilder strOut)
        {
            //在这里接受首先必须读到token
            if (token == null)
                return false;
            else if (token.Type == RtfTokenType.Text)
            {
                strOut.Append(token.Key);
                return true;
            }
            else if (token.Type == RtfTokenType.Control && token.Key == "'" && token.HasParam)
            {
                strOut.Append((char)token.Param);
                return true;
            }
            else if (token.Key == "u" && token.HasParam)//此处可能是unicode字符
            {
                strOut.Append((char)token.Param);
                return true;
            }
            else if (token.Key == "tab")
            {
                strOut.Append("\\tab");
                return true;
            }
            else if (token.Key == "emdash")
            {
                strOut.Append("\\emdash");
                return true;
            }
            else if (token.Key == string.Empty)
            {
                return true;
            }
            return false;
        }

        private bool bInUp = false;
    }
}
