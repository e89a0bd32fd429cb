/*
 * Lets the user work out a unit purchase price, profit rate and unit sale price that agree with
 * each other. The caller sets the four public fields before showing the form. Load formats them
 * into the text boxes and fills in whichever of sale price or profit rate is missing. While the
 * user edits, TextChanged handlers recompute the dependent box, but only for the box that has
 * focus, and arrow and Enter keys move focus through a fixed order. Saving checks the boxes,
 * writes the parsed values back into the public fields and closes; cancelling closes without
 * writing anything.
 */
using System;
using System.Windows.Forms;

namespace MART_PDA_CE50
{
    public partial class SaleProfitHelpForm : Form
    {
        /// <summary>
        /// basicModul supplies comma formatting, decimal parsing, key filtering and message boxes,
        /// while common supplies the price-cut setting and the sale-price and profit-rate formulas.
        /// </summary>
        private BasicModul basicModul = new BasicModul();
        private Common common = new Common();

        // 각 입력 정보 전달 하기
        public decimal QtyBuy = 0;      // 매입 수량  (Optional 옵션)
        /// <summary>
        /// These fields carry values both in and out. Only saveProfit overwrites them, so after
        /// cancel the caller still sees what it set before showing the form.
        /// </summary>
        public decimal PrBuy = 0;
        public decimal PrSale = 0;
        public decimal PrSaleProfit = 0;

        public SaleProfitHelpForm()
        {
            InitializeComponent();
        }

        private void SaleProfitHelpForm_Load(object sender, EventArgs e)
        {
            // Each numeric box is made right-aligned with word wrap off, so the comma-formatted
            // number stays on one row.
            amtBuyTextBox.Multiline = true;
            amtBuyTextBox.TextAlign = HorizontalAlignment.Right;
            amtBuyTextBox.WordWrap = false;

            qtyBuyTextBox.Multiline = true;
            qtyBuyTextBox.TextAlign = HorizontalAlignment.Right;
            qtyBuyTextBox.WordWrap = false;

            prBuyTextBox.Multiline = true;
            prBuyTextBox.TextAlign = HorizontalAlignment.Right;
            prBuyTextBox.WordWrap = false;

            prSaleProfitTextBox.Multiline = true;
            prSaleProfitTextBox.TextAlign = HorizontalAlignment.Right;
            prSaleProfitTextBox.WordWrap = false;

            prSaleTextBox.Multiline = true;
            prSaleTextBox.TextAlign = HorizontalAlignment.Right;
            prSaleTextBox.WordWrap = false;

            // dsCut 여부 확인
            string priorComma = "";
            int round = -1;
            string dsCutRound = "";
            string dsCutType = "";                
            // Of the four values GetDsCut returns, only dsCutType is shown (in dsCutLabel); the
            // others are not used here.
            common.GetDsCut(out priorComma, out round, out dsCutRound, out dsCutType);
            dsCutLabel.Text = dsCutType;

            // Purchase amount is derived, not passed in: QtyBuy 3 and PrBuy 1500 give "4,500".
            amtBuyTextBox.Text = basicModul.ToComma(QtyBuy * PrBuy);
            qtyBuyTextBox.Text = basicModul.ToComma(QtyBuy);
            prBuyTextBox.Text = basicModul.ToComma(PrBuy);
            prSaleProfitTextBox.Text = basicModul.ToComma(PrSaleProfit);
            prSaleTextBox.Text = basicModul.ToComma(PrSale);

            // 포커스 
            if (PrBuy == 0) prBuyTextBox.Focus();
            else if (PrSaleProfit == 0) prBuyTextBox.Focus();
            else prSaleTextBox.Focus();

            // 이익률 계산
            if (PrBuy != 0 && PrSale == 0 && PrSaleProfit != 0) calculatorProfit("prBuy");  // 매입단가에서 To PrSale
            else if (PrBuy != 0 && PrSale != 0 && PrSaleProfit == 0) calculatorProfit("prSale");    // 판매단가에서 To PrSaleProfit
        }

        private void cancelPictureBox_Click(object sender, EventArgs e)
        {
            // Closes without touching the public fields.
            this.Close();
        }

        #region keypress, keydown, kuyup, TextChanged
        // 콤마 입력
        private void amtBuyTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // The shared comma handling runs first, then navigation; e.Handled keeps the arrow or
            // Enter key from acting further in this box.
            basicModul.threeCommaKeyDown(sender, e);

            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Enter)
            {
                // The quantity box is read-only, so the user can land on it but only code changes
                // its text.
                qtyBuyTextBox.Focus();
                qtyBuyTextBox.SelectAll();
                e.Handled = true;
            }
        }
        private void amtBuyTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            basicModul.threeCommaKeyPress(sender, e);
        }
        private void amtBuyTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            basicModul.threeCommaKeyUp(sender, e);
        }

        private void qtyBuyTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            basicModul.threeCommaKeyDown(sender, e);

            if (e.KeyCode == Keys.Up)
            {
                amtBuyTextBox.Focus();
                amtBuyTextBox.SelectAll();
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Enter)
            {
                prBuyTextBox.Focus();
                prBuyTextBox.SelectAll();
                e.Handled = true;
            }
        }
        private void qtyBuyTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            basicModul.threeCommaKeyPress(sender, e);
        }
        private void qtyBuyTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            basicModul.threeCommaKeyUp(sender, e);
        }

        private void prBuyTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            basicModul.threeCommaKeyDown(sender, e);

            if (e.KeyCode == Keys.Up)
            {
                amtBuyTextBox.Focus();
                amtBuyTextBox.SelectAll();
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Enter)
            {
                prSaleProfitTextBox.Focus();
                prSaleProfitTextBox.SelectAll();
                e.Handled = true;
            }
        }
        private void prBuyTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The buy price and the profit rate use the Prior key filter with 2, the same 2 that
            // saveProfit passes when parsing these two values; the other boxes use the plain
            // filter.
            basicModul.threeCommaPriorKeyPress(sender, e, 2);
        }
        private void prBuyTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            basicModul.threeCommaKeyUp(sender, e);
        }

        private void prSaleProfitTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            basicModul.threeCommaKeyDown(sender, e);

            if (e.KeyCode == Keys.Up)
            {
                prBuyTextBox.Focus();
                prBuyTextBox.SelectAll();
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Enter)
            {
                prSaleTextBox.Focus();
                prSaleTextBox.SelectAll();
                e.Handled = true;
            }
        }
        private void prSaleProfitTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            basicModul.threeCommaPriorKeyPress(sender, e, 2);
        }
        private void prSaleProfitTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            basicModul.threeCommaKeyUp(sender, e);
        }

        private void prSaleTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            basicModul.threeCommaKeyDown(sender, e);
            if (e.KeyCode == Keys.Up)
            {
                prSaleProfitTextBox.Focus();
                prSaleProfitTextBox.SelectAll();
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Enter)
            {
                // Enter in the last box saves instead of moving on, so the whole form can be
                // filled and confirmed from the keyboard.
                saveProfit();
            }
        }
        private void prSaleTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            basicModul.threeCommaKeyPress(sender, e);
        }
        private void prSaleTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            basicModul.threeCommaKeyUp(sender, e);
        }

        private void prBuyTextBox_TextChanged(object sender, EventArgs e)
        {
            // The Focused check stops a loop: calculatorProfit writes into other boxes, whose
            // TextChanged then fires, but those boxes are not focused, so nothing cascades back.
            if (prBuyTextBox.Focused) calculatorProfit("prBuy");
        }
        private void prSaleProfitTextBox_TextChanged(object sender, EventArgs e)
        {
            if (prSaleProfitTextBox.Focused) calculatorProfit("prSaleProfit");
        }
        private void prSaleTextBox_TextChanged(object sender, EventArgs e)
        {
            if (prSaleTextBox.Focused) calculatorProfit("prSale");
        }

        #endregion

        // 이익률 계산
        private void calculatorProfit(string gubun)
        {
            // All three boxes are re-read on every call, so the result always follows what is
            // currently displayed.
            decimal prBuy = basicModul.ToDecimal(prBuyTextBox.Text, 0);
            decimal prSale = basicModul.ToDecimal(prSaleTextBox.Text, 0);
            decimal prSaleProfit = basicModul.ToDecimal(prSaleProfitTextBox.Text, 0);

            // gubun picks the value to recompute: a buy-price or profit edit recomputes the sale
            // price, and a sale-price edit recomputes the profit rate. The buy price is never
            // recomputed here, and any other gubun does nothing.
            if (gubun == "prBuy" || gubun == "prSaleProfit")     // prSale 계산
            {
                prSale = common.GetCalPrSale(prSaleProfit, prBuy);
                prSaleTextBox.Text = basicModul.ToComma(prSale);
            }
            else if (gubun == "prSale")    // prSaleProfit 계산
            {
                prSaleProfit = common.GetCalPrSaleProfit(prBuy, prSale);
                prSaleProfitTextBox.Text = basicModul.ToComma(prSaleProfit);
            }
        }

        private void amtBuyTextBox_TextChanged(object sender, EventArgs e)
        {
            if (amtBuyTextBox.Focused) calculatorPrBuy();
        }

        private void qtyBuyTextBox_TextChanged(object sender, EventArgs e)
        {
            if (qtyBuyTextBox.Focused) calculatorPrBuy();
        }

        private void calculatorPrBuy()
        {
            decimal qty = basicModul.ToDecimal(qtyBuyTextBox.Text, 0);
            decimal amt = basicModul.ToDecimal(amtBuyTextBox.Text, 0);

            // A quantity of 0 would divide by zero, so the buy price is then left as it is. Amount
            // 4500 and quantity 3 give a buy price of 1,500.
            if (qty > 0)
            {
                prBuyTextBox.Text = basicModul.ToComma(basicModul.ToDecimal(amt / qty, 0, 2));
                // The buy-price box is not focused here, so its TextChanged skips the
                // recalculation; this call updates the sale price directly.
                calculatorProfit("prBuy");
            }
        }


        private void savePictureBox_Click(object sender, EventArgs e)
        {
            saveProfit();
        }

        private void saveProfit()
        {
            // Checks run in order and the first failure shows a message and returns without
            // closing, leaving the public fields unchanged. Profit rates of 1000 and above are
            // rejected, while 999.99 passes.
            if (prBuyTextBox.Text == "")
            {
                basicModul.MsgBox("매입금액을 입력하세요."); prBuyTextBox.Focus(); prBuyTextBox.SelectAll(); return;
            }

            if (prSaleProfitTextBox.Text == "")
            {
                basicModul.MsgBox("이익률을 입력하세요."); prSaleProfitTextBox.Focus(); prSaleProfitTextBox.SelectAll(); return;
            }

            if (basicModul.ToDecimal(prSaleProfitTextBox.Text) >= 1000)
            {
                basicModul.MsgBox("이익률은 999.99%를 넘을 수 없습니다."); prBuyTextBox.Focus(); return;
            }

            if (prSaleTextBox.Text == "")
            {
                basicModul.MsgBox("판매금액을 입력하세요."); prSaleTextBox.Focus(); prSaleTextBox.SelectAll(); return;
            }

            // Values are written back only after every check passes; buy price and profit rate are
            // parsed with the same extra 2 used by their key filter.
            QtyBuy = basicModul.ToDecimal(qtyBuyTextBox.Text, 0);
            PrBuy = basicModul.ToDecimal(prBuyTextBox.Text, 0, 2);
            PrSale = basicModul.ToDecimal(prSaleTextBox.Text, 0);
            PrSaleProfit = basicModul.ToDecimal(prSaleProfitTextBox.Text, 0, 2);

            this.Close();
        }

    }

}
