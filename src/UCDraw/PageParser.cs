/*
 * Turns a page list such as "1,3-5" into page numbers, which it appends to a list the caller
 * supplies. Parse splits the text on commas and passes each piece to ParseRange if it holds a
 * dash, or to ParseSingle otherwise. The first piece that fails stops parsing with false, and any
 * numbers already appended stay in the list.
 */
using System;
using System.Collections.Generic;

namespace UCDraw
{
    class PageParser
    {
        /// <summary>
        /// 根据字符串按照逗号、破折号，解析页码，并转换为对应的页码范围.
        /// </summary>
        public static bool Parse(string pagesString, List<int> pageNumbers)
        {
            // Split always yields at least one piece, so an empty string gives one empty piece,
            // which ParseSingle rejects.
            string[] resArray = pagesString.Split(',');
            if (resArray == null)
            {
                return true;
            }

            foreach (var item in resArray)
            {
                if (item.Contains("-"))
                {
                    if (!ParseRange(item, pageNumbers))
                    {
                        return false;
                    }
                }
                else
                {
                    if (!ParseSingle(item, pageNumbers))
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Everything before the first dash is the start and everything after it is the end, so
        /// "3-5" appends 3, 4 and 5; a second dash stays in the end text, which then fails to
        /// parse.
        /// </summary>
        private static bool ParseRange(string rangeStr, List<int> pageNumbers)
        {
            string leftStr = string.Empty;
            string rightStr = string.Empty;

            const int LEFT = 1;
            const int RIGHT = 2;

            int flag = LEFT;

            for (int i = 0; i < rangeStr.Length; i++)
            {
                if (flag == LEFT)
                {
                    if (rangeStr[i] == '-')
                    {
                        flag = RIGHT;
                    }
                    else
                    {
                        leftStr += rangeStr[i];
                    }
                }
                else if (flag == RIGHT)
                {
                    rightStr += rangeStr[i];
                }
            }

            // A missing side, as in "-3" or "3-", is rejected, so a negative number cannot be
            // written.
            if (leftStr.Length == 0 || rightStr.Length == 0)
            {
                return false;
            }

            int intLeftNum = 0, intRightNum = 0;
            if (!int.TryParse(leftStr, out intLeftNum))
            {
                return false;
            }

            if (!int.TryParse(rightStr, out intRightNum))
            {
                return false;
            }

            // A start above the end, as in "5-3", appends nothing and still succeeds.
            for (int i = intLeftNum; i <= intRightNum; i++)
            {
                pageNumbers.Add(i);
            }

            return true;
        }

        private static bool ParseSingle(string token, List<int> pageNumbers)
        {
            int value = 0;
            if (!int.TryParse(token, out value))
            {
                return false;
            }

            pageNumbers.Add(value);
            return true;
        }
    }
}
