// Job 1 (open a shift), job 2 (rights) and job 9 (Back).
import { test, before, after } from 'node:test';
import assert from 'node:assert/strict';
import { startBrowser, stopBrowser, signIn, openShift, addCompany, addShift, grant, postBack, site } from './helpers.mjs';

before(async () => {
    await startBrowser();
    await grant(1);
});
after(stopBrowser);

test('an opened shift shows its stored fields in the session time format, in English', async () => {
    const otherCompany = await addCompany();
    const company = await addCompany();
    const id = await addShift(company, {
        Shift_Name: 'Late', Shift_StartTime: '02:00 PM', Shift_EndTime: '11:00 PM', Shift_FirstHalf_StartTime: '02:00 PM',
        Shift_FirstHalf_EndTime: '06:00 PM', Shift_SecondHalf_StartTime: '06:30 PM', Shift_SecondHalf_EndTime: '11:00 PM',
        Shift_BreakStartTime1: '06:00 PM', Shift_BreakEndTime1: '06:30 PM', Shift_GraceInTime: '00:15',
        Shift_MinTimeOT: '00:30', Shift_MaxTimeOT: '03:00', Shift_WorkingDay_OverTime: 2, Shift_TotalWorkingHours: '08:30',
        ShiftType: false, DefaultShift: true,
    });
    const page = await signIn({ MTimeFormat: 'HH:mm' });
    await openShift(page, id);
    const fields = {
        txt_ShiftName: 'Late', txt_ShiftInTime: '14:00', txt_ShiftOuttime: '23:00', txt_FirstHalfEndTime: '18:00',
        txt_SecondHalfStartTime: '18:30', txt_BreakStratTime1: '18:00', txt_BreakEndTime1: '18:30',
        txt_GraceShiftIn: '00:15', txt_MinOTtmie: '00:30', txt_MaxOTtime: '03:00', txt_OverTimeWorkingDays: '2',
        txt_TotalWorkingHourrs: '08:30', txtFirstHalfWorkHrs: '04:00',
    };
    for (const [id, value] of Object.entries(fields)) {
        assert.equal(await page.inputValue('#' + id), value, id);
    }
    assert.equal(await page.inputValue('#ddlCompany'), String(company));
    const companies = await page.$$eval('#ddlCompany option', options => options.map(o => o.value));
    assert.ok(companies.includes(String(otherCompany)) && companies[0] === '0');
    assert.ok(await page.isChecked('#rbtnYes'));
    assert.ok(await page.isChecked('#rbFunctionKey'));
    assert.equal(await page.textContent('#lbl_ShiftName'), 'Shift Name');
    assert.equal((await page.textContent('#btn_Save')).trim(), 'Save');
    assert.deepEqual(page.dialogs, []);
});

test('a group without modify rights on the shift master is sent to the landing page', async () => {
    const id = await addShift(await addCompany());
    const page = await signIn({ UserGroupName: 'Guest', userGroup_Id: 77 });
    await openShift(page, id);
    assert.equal(new URL(page.url()).pathname, '/src/MasterLandingPage.aspx');
});

test('Back goes to the shift list', async () => {
    const page = await signIn();
    await openShift(page, await addShift(await addCompany()));
    await postBack(page, () => page.click('#btn_Cancel'));
    assert.equal(page.url(), site + '/src/TA_UI_Master_ShiftDetails.aspx');
});
