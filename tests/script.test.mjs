// Job 10: the page's client script, Calculate Hours, the straight shift and flexi switches and the
// check on Save.
import { test, before, after } from 'node:test';
import assert from 'node:assert/strict';
import { startBrowser, stopBrowser, signIn, openShift, addCompany, addShift, shiftRow, grant, fill, postSave } from './helpers.mjs';

let company;
before(async () => {
    await startBrowser();
    await grant(1);
    company = await addCompany();
});
after(stopBrowser);

test('Calculate Hours fills the total less the breaks and the half hours, overnight too', async () => {
    const page = await signIn();
    await openShift(page, await addShift(company));
    const cases = [
        [{ txt_ShiftInTime: '09:00 AM', txt_ShiftOuttime: '06:00 PM', txt_FirstHalfEndTime: '01:00 PM',
            txt_SecondHalfStartTime: '01:45 PM', txt_BreakStratTime1: '01:00 PM', txt_BreakEndTime1: '01:45 PM' },
        ['08:15', '04:00', '04:15']],
        [{ txt_ShiftInTime: '10:00 PM', txt_ShiftOuttime: '06:00 AM', txt_FirstHalfStartTime: '10:00 PM',
            txt_FirstHalfEndTime: '02:00 AM', txt_SecondHalfStartTime: '02:30 AM', txt_SecondHalfEndTime: '06:00 AM',
            txt_BreakStratTime1: '02:00 AM', txt_BreakEndTime1: '02:30 AM' }, ['07:30', '04:00', '03:30']],
    ];
    for (const [fields, hours] of cases) {
        await fill(page, fields);
        await page.click('#btnCalculateHrs');
        assert.deepEqual([await page.inputValue('#txt_TotalWorkingHourrs'), await page.inputValue('#txtFirstHalfWorkHrs'),
            await page.inputValue('#txtSecondHalfWorkHrs')], hours);
    }
    await page.check('#ckbStaightShift');
    await page.fill('#txtboxBreak', '00:45');
    await page.click('#btnCalculateHrs');
    assert.equal(await page.inputValue('#txt_TotalWorkingHourrs'), '07:15');
    assert.deepEqual(page.dialogs, []);
});

test('the straight shift and flexi switches show and hide their rows', async () => {
    const page = await signIn();
    await openShift(page, await addShift(company));
    const visible = ids => Promise.all(ids.map(id => page.isVisible('#' + id)));
    const rows = ['txt_MinimumHrs', 'txt_FirstHalfStartTime', 'txt_BreakStratTime1'];
    assert.deepEqual(await visible(rows), [false, true, true]);
    await page.check('#ckbStaightShift');
    assert.deepEqual(await visible(rows), [true, false, false]);
    await page.uncheck('#ckbStaightShift');
    assert.deepEqual(await visible(rows), [false, true, true]);

    assert.deepEqual(await visible(['txt_FlexiMinimumHrs', 'lbl_FlexiInfo']), [false, false]);
    await page.check('#rbShiftModeFlexi');
    assert.deepEqual(await visible(['txt_FlexiMinimumHrs', 'lbl_FlexiInfo']), [true, true]);
    assert.deepEqual([await page.textContent('#lbl_ShiftIn'), await page.textContent('#lbl_ShiftOut'),
        await page.inputValue('#txt_FlexiWindowLength')], ['Window Start', 'Window End', '09:00']);
    assert.ok(await page.isDisabled('#txt_GraceShiftIn') && await page.isDisabled('#txt_BreakEndTime3'));
    assert.equal(await page.getAttribute('#txt_BreakStratTime1', 'placeholder'), 'N/A');
    await page.check('#rbShiftModeFixed');
    assert.equal(await page.textContent('#lbl_ShiftIn'), 'Shift In');
    assert.ok(await page.isEnabled('#txt_GraceShiftIn'));
    assert.equal(await page.isVisible('#txt_FlexiMinimumHrs'), false);
});

test('Save with an empty shift name shows its text and posts nothing, after a postback too', async () => {
    const id = await addShift(company);
    const before = await shiftRow(id);
    const page = await signIn();
    await openShift(page, id);
    // A postback with a server alert: the page hands no texts in again.
    await page.selectOption('#ddlCompany', '0');
    await postSave(page);
    await page.selectOption('#ddlCompany', String(company));
    page.dialogs = [];
    let posted = false;
    page.on('request', request => { posted ||= request.method() === 'POST'; });
    await page.fill('#txt_ShiftName', '');
    await page.click('#btn_Save');
    await page.waitForTimeout(300);
    assert.deepEqual(page.dialogs, ['Enter the shift name']);
    assert.equal(posted, false);
    assert.deepEqual(await shiftRow(id), before);
});

test('the check on Save stops each kind of bad input with its text', async () => {
    const id = await addShift(company, { Shift_MinTimeOT: '00:30', Shift_MaxTimeOT: '02:00', Shift_WorkingDay_OverTime: 1 });
    const cases = [
        [{ txtShiftShortName: '' }, 'Enter the shift short name'],
        [{ txt_ShiftInTime: '25:00' }, 'Invalid time format'],
        [{ txt_SecondHalfEndTime: '' }, 'Select the second half end time'],
        [{ txt_BreakEndTime1: '' }, 'Select break end time 1'],
        [{ txt_BreakStartTime2: '3 PM', txt_BreakEndTime2: '03:15 PM' }, 'Invalid break time'],
        [{ txt_TotalWorkingHourrs: '' }, 'Please click Calculate Hours'],
        [{ txt_GraceShiftIn: '0:5' }, 'Enter a valid grace shift in (HH:mm)'],
        [{ txt_GraceShiftOut: '09:00' }, 'Grace shift out should be less than the total working hours'],
        [{ txt_MaxOTtime: '' }, 'Enter the maximum extra time for OT'],
        [{ txt_MaxOTtime: '00:15' }, 'The maximum extra time for OT should be greater than the minimum'],
        [{ txt_OverTimeWorkingDays: 'x' }, 'Enter valid data in overtime on working days (0 to 24)'],
        [{ rbShiftModeFlexi: true, txt_FlexiMinimumHrs: '' }, 'Enter the minimum hours of the flexi shift'],
        [{ rbShiftModeFlexi: true, txt_FlexiMinimumHrs: '10:00' }, 'The minimum hours should not be longer than the shift window (09:00)'],
        [{ rbShiftModeFlexi: true, txt_FlexiMinimumHrs: '08:00', rb24HrsShiftYes: true }, 'A flexi shift cannot be a 24 hours shift'],
    ];
    for (const [fields, text] of cases) {
        const page = await signIn();
        await openShift(page, id);
        for (const [field, value] of Object.entries(fields)) {
            await (value === true ? page.check('#' + field) : page.fill('#' + field, value));
        }
        await page.click('#btn_Save');
        assert.deepEqual(page.dialogs, [text]);
        await page.context().close();
    }
});
